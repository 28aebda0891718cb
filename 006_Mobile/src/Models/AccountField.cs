/*
 * Pairs a display title with its field text, with no behaviour.
 */
namespace Mobile.Models
{
    public class AccountField
    {
        public string Title { get; set; }
        public string FieldData { get; set; }

        public AccountField()
        {
        }
    }
}
