using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// ListView that hands its view model a ScrollToCommand: executing it with an item scrolls that
    /// item to the top of the list.
    /// </summary>
    public class ExtendedListView : ListView
    {
        public static readonly BindableProperty ScrollToCommandProperty =
            BindableProperty.Create(nameof(ScrollToCommand), typeof(ICommand), typeof(ExtendedListView), null,
                BindingMode.OneWayToSource);

        public ExtendedListView() : this(ListViewCachingStrategy.RecycleElement)
        {
        }

        public ExtendedListView(ListViewCachingStrategy strategy) : base(strategy)
        {
            ScrollToCommand = new Command(item =>
            {
                if (item != null)
                    ScrollTo(item, ScrollToPosition.Start, true);
            });
        }

        public ICommand ScrollToCommand
        {
            get { return (ICommand)GetValue(ScrollToCommandProperty); }
            set { SetValue(ScrollToCommandProperty, value); }
        }
    }
}
