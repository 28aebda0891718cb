namespace Mobile.Models
{
    /// <summary>
    /// A photo book in the cart. It is edited by the platform's book editor, and its template's
    /// name holds the editor's book id.
    /// </summary>
    public class MobileMultipagePrint : MobilePrint
    {
        /// <summary>
        /// The editor's id of the book, -1 when the template name is not one.
        /// </summary>
        public int PhotobookId => int.TryParse(Template?.Name, out var id) ? id : -1;
    }
}
