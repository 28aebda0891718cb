namespace Mobile.Models
{
    /// <summary>
    /// The cart row of the options that apply to every print (finish, border, auto-correct); the
    /// values themselves are the cart's.
    /// </summary>
    public class PrintOptions : CartCell
    {
        public PrintOptions() : base() { }
    }
}
