using Forms9Patch;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// The app's bubble popup (the change-size bubble): a Forms9Patch BubblePopup with the app's
    /// outline and pointer defaults.
    /// </summary>
    public class JALVIBEXBubblePopup : BubblePopup
    {
        public JALVIBEXBubblePopup(VisualElement target, bool retain = false) : base(target, retain)
        {
            OutlineRadius = 3;
            OutlineWidth = 1;
            PointerLength = 5;
        }
    }
}
