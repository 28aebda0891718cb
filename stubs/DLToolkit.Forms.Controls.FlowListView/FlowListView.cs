// Stand-in for DLToolkit.Forms.Controls.FlowListView: a ListView whose rows hold FlowColumnCount
// items of FlowItemsSource each (a row is an ObservableCollection<object>), every item drawn from
// FlowColumnTemplate in its own column; tapping an item sets FlowLastTappedItem, raises
// FlowItemTapped and runs FlowItemTappedCommand with the item.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class FlowListView : ListView
    {
        public static readonly BindableProperty FlowItemsSourceProperty =
            BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView), null, propertyChanged: OnFlowItemsSourceChanged);

        public static readonly BindableProperty FlowColumnCountProperty =
            BindableProperty.Create(nameof(FlowColumnCount), typeof(int), typeof(FlowListView), 1, propertyChanged: (b, o, n) => ((FlowListView)b).BuildRows());

        /// <summary>
        /// FlowColumnMinWidth is stored but never read here, so the column count comes only from
        /// FlowColumnCount; the DLToolkit control can work out the column count from this minimum
        /// width.
        /// </summary>
        public static readonly BindableProperty FlowColumnMinWidthProperty =
            BindableProperty.Create(nameof(FlowColumnMinWidth), typeof(double), typeof(FlowListView), 50d);

        public static readonly BindableProperty FlowColumnTemplateProperty =
            BindableProperty.Create(nameof(FlowColumnTemplate), typeof(DataTemplate), typeof(FlowListView), null, propertyChanged: (b, o, n) => ((FlowListView)b).BuildRows());

        public static readonly BindableProperty FlowItemTappedCommandProperty =
            BindableProperty.Create(nameof(FlowItemTappedCommand), typeof(ICommand), typeof(FlowListView), null);

        public static readonly BindableProperty FlowLastTappedItemProperty =
            BindableProperty.Create(nameof(FlowLastTappedItem), typeof(object), typeof(FlowListView), null, BindingMode.TwoWay);

        /// <summary>
        /// FlowTappedBackgroundColor is stored but never applied here, whereas the DLToolkit
        /// control briefly shows a tapped item on this background colour.
        /// </summary>
        public static readonly BindableProperty FlowTappedBackgroundColorProperty =
            BindableProperty.Create(nameof(FlowTappedBackgroundColor), typeof(Color), typeof(FlowListView), Color.Transparent);

        public FlowListView()
        {
            SelectionMode = ListViewSelectionMode.None;
            ItemTemplate = new DataTemplate(() => new RowCell(this));
        }

        public static void Init()
        {
        }

        public event EventHandler<ItemTappedEventArgs> FlowItemTapped;

        public IList FlowItemsSource
        {
            get => (IList)GetValue(FlowItemsSourceProperty);
            set => SetValue(FlowItemsSourceProperty, value);
        }

        public int FlowColumnCount
        {
            get => (int)GetValue(FlowColumnCountProperty);
            set => SetValue(FlowColumnCountProperty, value);
        }

        public double FlowColumnMinWidth
        {
            get => (double)GetValue(FlowColumnMinWidthProperty);
            set => SetValue(FlowColumnMinWidthProperty, value);
        }

        public DataTemplate FlowColumnTemplate
        {
            get => (DataTemplate)GetValue(FlowColumnTemplateProperty);
            set => SetValue(FlowColumnTemplateProperty, value);
        }

        public ICommand FlowItemTappedCommand
        {
            get => (ICommand)GetValue(FlowItemTappedCommandProperty);
            set => SetValue(FlowItemTappedCommandProperty, value);
        }

        public object FlowLastTappedItem
        {
            get => GetValue(FlowLastTappedItemProperty);
            set => SetValue(FlowLastTappedItemProperty, value);
        }

        public Color FlowTappedBackgroundColor
        {
            get => (Color)GetValue(FlowTappedBackgroundColorProperty);
            set => SetValue(FlowTappedBackgroundColorProperty, value);
        }

        /// <summary>
        /// What a tap on an item's view does; view is the root of the item's column template.
        /// </summary>
        public void FlowPerformTap(View view, object item)
        {
            FlowLastTappedItem = item;
            FlowItemTapped?.Invoke(this, new ItemTappedEventArgs(view, item));
            var command = FlowItemTappedCommand;
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }

        static void OnFlowItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (FlowListView)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= list.OnFlowItemsChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += list.OnFlowItemsChanged;
            list.BuildRows();
        }

        void OnFlowItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildRows();

        void BuildRows()
        {
            var rows = new ObservableCollection<ObservableCollection<object>>();
            var items = FlowItemsSource;
            var columns = Math.Max(1, FlowColumnCount);
            if (items != null)
            {
                ObservableCollection<object> row = null;
                for (var i = 0; i < items.Count; i++)
                {
                    if (i % columns == 0)
                        rows.Add(row = new ObservableCollection<object>());
                    row.Add(items[i]);
                }
            }
            ItemsSource = rows;
        }

        View CreateColumnView(object item)
        {
            var template = FlowColumnTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            var content = template?.CreateContent();
            return content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
        }

        class RowCell : ViewCell
        {
            readonly FlowListView _owner;
            readonly Grid _grid = new Grid { ColumnSpacing = 0, RowSpacing = 0 };

            public RowCell(FlowListView owner)
            {
                _owner = owner;
                View = _grid;
            }

            protected override void OnBindingContextChanged()
            {
                base.OnBindingContextChanged();
                _grid.Children.Clear();
                _grid.ColumnDefinitions.Clear();
                if (!(BindingContext is IList row))
                    return;
                for (var i = 0; i < Math.Max(1, _owner.FlowColumnCount); i++)
                    _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                for (var i = 0; i < row.Count; i++)
                {
                    var item = row[i];
                    var view = _owner.CreateColumnView(item);
                    view.BindingContext = item;
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (s, e) => _owner.FlowPerformTap(view, item);
                    view.GestureRecognizers.Add(tap);
                    _grid.Children.Add(view, i, 0);
                }
            }
        }
    }
}
