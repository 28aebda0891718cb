/*
 * Wraps a tick slider as a reusable view that exposes a list of font sizes and a two-way selected
 * size as bindable properties. Its property-change override forwards the size list and the binding
 * context to the inner TickSliderView, so callers bind only this view.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

using Mobile.ViewModels;
using Mobile.Controls;

namespace Mobile.Views.SubViews
{
    public partial class FontSizeView : ContentView
    {
        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable<int>), typeof(FontSizeView));

        /// <summary>
        /// Registered under the name CurrentSelectedFontSize and two-way, so setting the property
        /// writes back to its bound source.
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameof(CurrentSelectedFontSize), typeof(int), typeof(FontSizeView), 
                null, BindingMode.TwoWay);

        public IEnumerable<int> ItemSource
        {
            get => (IEnumerable<int >)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public int CurrentSelectedFontSize
        {
            get => (int)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public TickSlider Slider { get; set; }

        public FontSizeView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(ItemSource))
            {
                // A null list is not forwarded, so the slider keeps its previous items.
                if (ItemSource != null) 
                    TickSliderView.ItemSource = ItemSource;
            }
            else if (propertyName == nameof(BindingContext))
            {
                // A cleared context is not forwarded, so the slider keeps the old view model.
                if (BindingContext == null) return;
                // Any non-null context of another type makes this cast throw InvalidCastException.
                var vm = (MultiSurfaceProductBuilderViewModel)BindingContext;
                TickSliderView.BindingContext = vm;
            }
        }
    }
}
