// Stand-in for Forms9Patch.BubblePopup and PointerDirection: a ModalPopup whose pointer points at
// its target view.
using System;
using Xamarin.Forms;

namespace Forms9Patch
{
    [Flags]
    public enum PointerDirection
    {
        None = 0,
        Left = 1,
        Right = 2,
        Horizontal = Left | Right,
        Up = 4,
        Down = 8,
        Vertical = Up | Down,
        Any = Horizontal | Vertical
    }

    /// <summary>
    /// The pointer properties are only stored and no pointer is drawn, unlike Forms9Patch, whose
    /// bubble draws a pointer toward its target.
    /// </summary>
    public class BubblePopup : ModalPopup
    {
        public BubblePopup(VisualElement target, bool retain = false) : base(target, retain)
        {
        }

        public float PointerLength { get; set; }

        public float PointerTipRadius { get; set; }

        public float PointerCornerRadius { get; set; }

        public PointerDirection PointerDirection { get; set; } = PointerDirection.Any;

        public PointerDirection PreferredPointerDirection { get; set; } = PointerDirection.Any;
    }
}
