namespace Mobile.Views.SubViews
{
    /// <summary>
    /// An operation tile of the builder's control bar paired with its name; BuilderControlsView
    /// keeps one but reads nothing from it.
    /// </summary>
    public class NameViewPairing
    {
    }
}
