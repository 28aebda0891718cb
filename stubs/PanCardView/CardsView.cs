// Stand-in for PanCardView.CardsView and CarouselView: shows the selected item of ItemsSource
// through ItemTemplate; a horizontal pan past SwipeThresholdDistance moves the selection to the
// next item (swiped left) or the previous one (swiped right) and raises ItemSwiped. SelectedIndex
// and SelectedItem follow each other.
using System;
using System.Collections;
using System.Collections.Specialized;
using PanCardView.Enums;
using PanCardView.EventArgs;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : AbsoluteLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CardsView), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), null, propertyChanged: (b, o, n) => ((CardsView)b).ShowSelected());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), -1, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CardsView)b).OnSelectedIndexChanged());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CardsView), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CardsView)b).OnSelectedItemChanged());

        public static readonly BindableProperty IsCyclicalProperty =
            BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CardsView), false);

        public static readonly BindableProperty IsPanInteractionEnabledProperty =
            BindableProperty.Create(nameof(IsPanInteractionEnabled), typeof(bool), typeof(CardsView), true);

        public static readonly BindableProperty SwipeThresholdDistanceProperty =
            BindableProperty.Create(nameof(SwipeThresholdDistance), typeof(double), typeof(CardsView), 17d);

        /// <summary>
        /// VerticalSwipeThresholdDistance, MoveWidthPercentage, MaxChildrenCount and
        /// DesiredMaxChildrenCount only hold their values here; the real view uses them for its
        /// gestures and for how many child views it keeps, but nothing in this stub reads them.
        /// </summary>
        public static readonly BindableProperty VerticalSwipeThresholdDistanceProperty =
            BindableProperty.Create(nameof(VerticalSwipeThresholdDistance), typeof(double), typeof(CardsView), 30d);

        public static readonly BindableProperty MoveWidthPercentageProperty =
            BindableProperty.Create(nameof(MoveWidthPercentage), typeof(double), typeof(CardsView), .325);

        public static readonly BindableProperty MaxChildrenCountProperty =
            BindableProperty.Create(nameof(MaxChildrenCount), typeof(int), typeof(CardsView), 12);

        public static readonly BindableProperty DesiredMaxChildrenCountProperty =
            BindableProperty.Create(nameof(DesiredMaxChildrenCount), typeof(int), typeof(CardsView), 6);

        View _current;
        double _panX;
        bool _syncing;

        public CardsView()
        {
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        public event CardsViewItemSwipedEventHandler ItemSwiped;

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsCyclical
        {
            get => (bool)GetValue(IsCyclicalProperty);
            set => SetValue(IsCyclicalProperty, value);
        }

        public bool IsPanInteractionEnabled
        {
            get => (bool)GetValue(IsPanInteractionEnabledProperty);
            set => SetValue(IsPanInteractionEnabledProperty, value);
        }

        public double SwipeThresholdDistance
        {
            get => (double)GetValue(SwipeThresholdDistanceProperty);
            set => SetValue(SwipeThresholdDistanceProperty, value);
        }

        public double VerticalSwipeThresholdDistance
        {
            get => (double)GetValue(VerticalSwipeThresholdDistanceProperty);
            set => SetValue(VerticalSwipeThresholdDistanceProperty, value);
        }

        public double MoveWidthPercentage
        {
            get => (double)GetValue(MoveWidthPercentageProperty);
            set => SetValue(MoveWidthPercentageProperty, value);
        }

        public int MaxChildrenCount
        {
            get => (int)GetValue(MaxChildrenCountProperty);
            set => SetValue(MaxChildrenCountProperty, value);
        }

        public int DesiredMaxChildrenCount
        {
            get => (int)GetValue(DesiredMaxChildrenCountProperty);
            set => SetValue(DesiredMaxChildrenCountProperty, value);
        }

        /// <summary>
        /// Moves the selection by step (1 is the next item); false when there is no such item.
        /// </summary>
        internal bool Move(int step)
        {
            var count = ItemsSource?.Count ?? 0;
            if (count == 0)
                return false;
            var index = SelectedIndex + step;
            if (IsCyclical)
                index = ((index % count) + count) % count;
            else if (index < 0 || index >= count)
                return false;
            SelectedIndex = index;
            return true;
        }

        /// <summary>
        /// The real view drags the card with the finger while the pan runs; here nothing moves
        /// until the pan completes, only the horizontal distance is weighed against
        /// SwipeThresholdDistance, and vertical swipes are never recognised.
        /// </summary>
        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (e.StatusType == GestureStatus.Running)
                _panX = e.TotalX;
            if (e.StatusType != GestureStatus.Completed)
                return;
            var distance = _panX;
            _panX = 0;
            if (!IsPanInteractionEnabled || Math.Abs(distance) < SwipeThresholdDistance)
                return;
            var item = SelectedItem;
            var index = SelectedIndex;
            var direction = distance < 0 ? ItemSwipeDirection.Left : ItemSwipeDirection.Right;
            if (Move(direction == ItemSwipeDirection.Left ? 1 : -1))
                ItemSwiped?.Invoke(this, new ItemSwipedEventArgs(item, index, direction));
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= view.OnItemsChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += view.OnItemsChanged;
            view.OnItemsChanged(null, null);
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var items = ItemsSource;
            var index = SelectedItem != null && items != null ? items.IndexOf(SelectedItem) : -1;
            if (index < 0 && items != null && items.Count > 0)
                index = Math.Min(Math.Max(SelectedIndex, 0), items.Count - 1);
            if (index == SelectedIndex)
                OnSelectedIndexChanged();
            else
                SelectedIndex = index;
        }

        void OnSelectedIndexChanged()
        {
            if (_syncing)
                return;
            _syncing = true;
            var items = ItemsSource;
            var index = SelectedIndex;
            SelectedItem = items != null && index >= 0 && index < items.Count ? items[index] : null;
            _syncing = false;
            ShowSelected();
        }

        void OnSelectedItemChanged()
        {
            if (_syncing)
                return;
            _syncing = true;
            var index = SelectedItem == null ? -1 : ItemsSource?.IndexOf(SelectedItem) ?? -1;
            if (index >= 0)
                SelectedIndex = index;
            _syncing = false;
            ShowSelected();
        }

        /// <summary>
        /// The real CardsView also keeps views for the neighbouring items and animates between
        /// them; this stub keeps a single child for the selected item and swaps it at once, with no
        /// animation.
        /// </summary>
        void ShowSelected()
        {
            if (_current != null)
                Children.Remove(_current);
            _current = null;
            var item = SelectedItem;
            if (item == null)
                return;
            var template = ItemTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            _current = template?.CreateContent() as View ?? item as View;
            if (_current == null)
                return;
            if (template != null)
                _current.BindingContext = item;
            SetLayoutFlags(_current, AbsoluteLayoutFlags.All);
            SetLayoutBounds(_current, new Rectangle(0, 0, 1, 1));
            Children.Insert(0, _current);
        }
    }

    public class CarouselView : CardsView
    {
    }
}
