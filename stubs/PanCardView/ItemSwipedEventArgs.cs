// Stand-in for PanCardView's ItemSwipeDirection, ItemSwipedEventArgs and the ItemSwiped handler
// type.
namespace PanCardView.Enums
{
    public enum ItemSwipeDirection
    {
        Left,
        Right,
        Up,
        Down
    }
}

namespace PanCardView.EventArgs
{
    using PanCardView.Enums;

    public class ItemSwipedEventArgs : System.EventArgs
    {
        public ItemSwipedEventArgs(object item, int index, ItemSwipeDirection direction)
        {
            Item = item;
            Index = index;
            Direction = direction;
        }

        /// <summary>The item swiped away and its index.</summary>
        public object Item { get; }

        public int Index { get; }

        public ItemSwipeDirection Direction { get; }
    }
}

namespace PanCardView
{
    public delegate void CardsViewItemSwipedEventHandler(CardsView view, PanCardView.EventArgs.ItemSwipedEventArgs args);
}
