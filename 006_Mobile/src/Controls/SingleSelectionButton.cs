namespace Mobile.Controls
{
    /// <summary>
    /// Radio button of a one-of-many choice that takes no tap itself: a tap on it falls to its row or
    /// list cell, whose own tap makes the choice; the image follows the bound Value.
    /// </summary>
    public class SingleSelectionButton : RadioButton
    {
        public SingleSelectionButton()
        {
            GestureRecognizers.Clear();
            InputTransparent = true;
        }
    }
}
