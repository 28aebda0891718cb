namespace Mobile.Controls
{
    /// <summary>
    /// Radio button of a one-of-many choice: a tap selects it and never unselects it; the bound
    /// view model clears the other options.
    /// </summary>
    public class SingleSelectionButton : RadioButton
    {
        protected override void OnTapped()
        {
            if (!Value)
                Value = true;
        }
    }
}
