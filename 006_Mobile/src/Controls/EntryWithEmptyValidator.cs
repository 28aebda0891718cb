using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Entry of an optional field: the form checks its behaviors but never flags it for being
    /// empty (see Helpers.ViewModel.CheckEachEntryValue).
    /// </summary>
    public class EntryWithEmptyValidator : Entry
    {
    }
}
