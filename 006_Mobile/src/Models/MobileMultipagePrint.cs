namespace Mobile.Models
{
    /// <summary>
    /// A photo book in the cart. It is edited by the platform's book editor, and its template's
    /// name holds the editor's book id.
    /// </summary>
    public class MobileMultipagePrint : MobilePrint
    {
    }
}
