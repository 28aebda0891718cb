/*
 * Recomputes the list's HeightRequest on three occasions: when attached, when ItemsSource or
 * RowHeight changes, and each time a row appears.
 */
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Sizes a ListView to the height of all its rows (RowHeight times the item count), so a list
    /// inside a ScrollView shows every row.
    /// </summary>
    public class AutoHeightBehavior : Behavior<ListView>
    {
        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            // Both handlers are removed again in OnDetachingFrom, so a detached behavior stops
            // resizing the list.
            bindable.PropertyChanged += OnListPropertyChanged;
            bindable.ItemAppearing += OnItemAppearing;
            // Sizes at once, so a list whose source is already bound gets its height before any
            // event.
            UpdateHeight(bindable);
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.PropertyChanged -= OnListPropertyChanged;
            bindable.ItemAppearing -= OnItemAppearing;
            base.OnDetachingFrom(bindable);
        }

        void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // Catches items added to the same collection, which raise no ItemsSource change.
            UpdateHeight((ListView)sender);
        }

        void OnListPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other properties are ignored, HeightRequest included, so setting the height here
            // does not trigger another update.
            if (e.PropertyName == ListView.ItemsSourceProperty.PropertyName || e.PropertyName == ListView.RowHeightProperty.PropertyName)
                UpdateHeight((ListView)sender);
        }

        static void UpdateHeight(ListView list)
        {
            // Enumerates the whole source to count it; a null source counts as 0 and gives a
            // height of 0.
            var count = (list.ItemsSource as IEnumerable)?.Cast<object>().Count() ?? 0;
            // A non-positive RowHeight falls back to 44: 5 items then give 5 × 44 = 220.
            var rowHeight = list.RowHeight > 0 ? list.RowHeight : 44;
            list.HeightRequest = count * rowHeight;
        }
    }
}
