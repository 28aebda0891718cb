// Stand-in for Forms9Patch.SegmentedControl and SegmentedControlEventArgs: a row of buttons, one
// per segment, of which one is selected; tapping a segment or SelectIndex selects it, clears the
// others and raises SegmentSelected.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Forms9Patch
{
    public class SegmentedControlEventArgs : EventArgs
    {
        public SegmentedControlEventArgs(int index, Segment segment)
        {
            Index = index;
            Segment = segment;
        }

        public int Index { get; }

        public Segment Segment { get; }
    }

    [ContentProperty(nameof(Segments))]
    public class SegmentedControl : ContentView
    {
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SegmentedControl), -1.0, propertyChanged: Restyle);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(SegmentedControl), null, propertyChanged: Restyle);

        public static readonly BindableProperty FontColorProperty =
            BindableProperty.Create(nameof(FontColor), typeof(Color), typeof(SegmentedControl), Color.Default, propertyChanged: Restyle);

        public static readonly BindableProperty SelectedFontColorProperty =
            BindableProperty.Create(nameof(SelectedFontColor), typeof(Color), typeof(SegmentedControl), Color.Default, propertyChanged: Restyle);

        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(SegmentedControl), Color.Default, propertyChanged: Restyle);

        public static readonly BindableProperty OutlineColorProperty =
            BindableProperty.Create(nameof(OutlineColor), typeof(Color), typeof(SegmentedControl), Color.Default, propertyChanged: Restyle);

        readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public SegmentedControl()
        {
            Content = _row;
            Segments.CollectionChanged += OnSegmentsChanged;
        }

        public ObservableCollection<Segment> Segments { get; } = new ObservableCollection<Segment>();

        public event EventHandler<SegmentedControlEventArgs> SegmentSelected;

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public Color FontColor
        {
            get => (Color)GetValue(FontColorProperty);
            set => SetValue(FontColorProperty, value);
        }

        public Color SelectedFontColor
        {
            get => (Color)GetValue(SelectedFontColorProperty);
            set => SetValue(SelectedFontColorProperty, value);
        }

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        public Color OutlineColor
        {
            get => (Color)GetValue(OutlineColorProperty);
            set => SetValue(OutlineColorProperty, value);
        }

        public void SelectIndex(int index) => Segments[index].IsSelected = true;

        void OnSegmentsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var segment in e.OldItems?.Cast<Segment>() ?? Enumerable.Empty<Segment>())
                segment.PropertyChanged -= OnSegmentPropertyChanged;
            foreach (var segment in e.NewItems?.Cast<Segment>() ?? Enumerable.Empty<Segment>())
            {
                segment.PropertyChanged += OnSegmentPropertyChanged;
                if (segment.IsSelected)
                    ClearOthers(segment);
            }
            _row.Children.Clear();
            foreach (var segment in Segments)
            {
                var button = new Xamarin.Forms.Button { BindingContext = segment, CornerRadius = 0, BorderWidth = 1 };
                button.SetBinding(Xamarin.Forms.Button.TextProperty, nameof(Segment.Text));
                button.Clicked += (s, a) => segment.IsSelected = true;
                _row.Children.Add(button);
            }
            Restyle(this, null, null);
        }

        void OnSegmentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != Segment.IsSelectedProperty.PropertyName)
                return;
            var segment = (Segment)sender;
            if (segment.IsSelected)
            {
                ClearOthers(segment);
                SegmentSelected?.Invoke(this, new SegmentedControlEventArgs(Segments.IndexOf(segment), segment));
            }
            Restyle(this, null, null);
        }

        void ClearOthers(Segment selected)
        {
            foreach (var other in Segments.Where(s => s != selected && s.IsSelected))
                other.IsSelected = false;
        }

        static void Restyle(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (SegmentedControl)bindable;
            foreach (var button in control._row.Children.OfType<Xamarin.Forms.Button>())
            {
                var selected = ((Segment)button.BindingContext).IsSelected;
                button.BackgroundColor = selected ? control.SelectedBackgroundColor : control.BackgroundColor;
                button.TextColor = selected ? control.SelectedFontColor : control.FontColor;
                button.BorderColor = control.OutlineColor;
                button.FontFamily = control.FontFamily;
                if (control.FontSize > 0)
                    button.FontSize = control.FontSize;
            }
        }
    }
}
