/*
 * Shows a set of product choices inside a popup and reports whether the user continued or
 * cancelled. CreateProducts wraps each product in a ProductSelect, pre-selects those found in the
 * initial selections, adds one ChangeSizeControlView per product and listens to each item's
 * property changes. OnItemPropertyChanged keeps exactly one item selected when MultiSelect is
 * false. Both buttons close the owning popup before raising their event, so owner must be set
 * before either is clicked.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeSizeView : ContentView
    {
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        public Controls.JALVIBEXBubblePopup owner { get; set; }
        public bool MultiSelect { get; set; } = true;
        public delegate Task ChangeSizeHandler(object sender, EventArgs e);
        public event ChangeSizeHandler OnChangeSizeComplete;
        public event ChangeSizeHandler OnChangeSizeCanceled;
        public bool WasCompleted = false;

        public Xamarin.Forms.FlexLayout mainLayout { get { return flexLayout; } }

        public ObservableRangeCollection<ProductSelect> SelectedProducts { get; set; } = new ObservableRangeCollection<ProductSelect>();

        public ChangeSizeView()
        {
            InitializeComponent();
            // The heading asks for a mug colour instead of a size when mugs are the working
            // product type.
            if (App.IsWorkingProductType(ProductType.Mug)) {
                SelectProductSize.Text = Localization.Resx.AppResources.SelectMugColor;
            } else {
                SelectProductSize.Text = Localization.Resx.AppResources.SelectProductSize;
            }
        }

        private void ContinueButton_Clicked(object sender, System.EventArgs e) {
            try
            {
                // Set before the popup closes and the event fires, so listeners can tell a
                // completion from a cancel.
                WasCompleted = true;
                owner.CancelAsync(null);
                OnChangeSizeComplete?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "ChangeSizeView::ContinueButton_Clicked" } });
            }
        }

        private void CancelButton_Clicked(object sender, System.EventArgs e) {
            try
            {
                owner.CancelAsync(null);
                OnChangeSizeCanceled?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "ChangeSizeView::CancelButton_Clicked" } });
            }
        }

        void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
            var product = sender as ProductSelect;
            if (product == null) return;

            // Single-select: when B becomes selected while A is selected, A is cleared. Items are
            // matched by product Id.
            if (!MultiSelect && product.isSelected) {
                foreach (var p in SelectedProducts) {
                    if (p.product.Id == product.product.Id) continue;

                    p.isSelected = false;
                }
            }

            // Deselecting the only selected item re-selects it. That change re-enters this handler
            // with the item selected, and the other items are already clear.
            if (!MultiSelect && !SelectedProducts.Any(x => x.isSelected)) {
                product.isSelected = true;
            }
        }

        internal void CreateProducts(List<Product> products, bool multiSelect, IEnumerable<Product> initialSelections) {
            MultiSelect = multiSelect;
            // Clearing both the views and the items lets the method be called again for a new
            // product list.
            mainLayout.Children.Clear();
            SelectedProducts.Clear();

            var totalProducts = products.Count;
            foreach (var product in products) {
                var newProduct = new ProductSelect { product = product, isSelected = Helpers.ViewModel.DoesProductListContainProduct(initialSelections, product) };

                SelectedProducts.Add(newProduct);
                var pView = new ChangeSizeControlView();
                pView.SetProduct(newProduct, totalProducts);
                // Subscribing after isSelected is initialised keeps the initial selections from
                // running the single-select rule.
                newProduct.PropertyChanged += OnItemPropertyChanged;
                mainLayout.Children.Add(pView);
            }
        }
    }
}
