/*
 * Shows a landing page that loads product types through its view model and lays them out as
 * tappable blocks in a two-column grid below a carousel. The constructor creates the view model
 * and subscribes to its property changes. OnAppearing runs the fetch command, and a "ProductTypes"
 * change then makes DisplayProducts rebuild the carousel and the grid. Each block's price text
 * comes from a localized starting price or from the view model's lowest price, and a tiered price
 * format replaces either when present.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppLandingPage : ContentPage
    {
        /// <summary>
        /// Kept so the change handler and DisplayProducts can read ProductTypes and the tap
        /// gesture.
        /// </summary>
        private AppLandingPageViewModel _viewModel = null;

        public AppLandingPage()
        {
            InitializeComponent();
            this.SetupCartIcon(CartToolbarItem);

            _viewModel = new AppLandingPageViewModel(this.Navigation);
            _viewModel.PropertyChanged += AppLandingPageViewModel_PropertyChanged;

            BindingContext = _viewModel;

            Title = GetTitle();
        }

        private string GetTitle()
        {
            // The Picus retailer gets its own page title, and every other tenant gets the default
            // one.
            switch (App.TenantContext.Code)
            {
                case RetailerCode.Picus:
                    return Mobile.Localization.Resx.AppResources.PhotoCenterTitleVellevan;
                default:
                    return Mobile.Localization.Resx.AppResources.PhotoCenterTitle;
            }
        }

        private void AppLandingPageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a ProductTypes change rebuilds the layout. Other property changes are ignored.
            if (e.PropertyName.Equals("ProductTypes"))
            {
                DisplayProducts();
            }
        }

        public void DisplayProducts()
        {
            // With no product types, the page layout is hidden, the error container is shown and
            // the cart item is removed. The method still goes on to rebuild the carousel and clear
            // the grid.
            if (_viewModel.ProductTypes.Count <= 0)
            {
                PageLayout.IsVisible = false;
                ErrorContainer.IsVisible = true;
                this.ToolbarItems.Remove(CartToolbarItem);
            }

            CustomCarouselView.Content = new CarouselLayout(_viewModel);

            // x is the grid column (0 or 1) and y is the row.
            int x = 0, y = 0;
            ProductTypes.Children.Clear();

            foreach (var p in _viewModel.ProductTypes)
            {
                var productBlock = new ProductBlock();
                productBlock.ProductImage =
                    p.Images.GetProductImagePath(ProductImageType.Banner, App.CultureInfo.Name, p.SmallPreviewImageFileName);

                productBlock.ProductTitle = p.GetLocalization("Title", App.CultureInfo.Name);
                productBlock.ProductType = p.Name;
                productBlock.Type = p;
                productBlock.SetTappedGesture(_viewModel.ProductTappedGesture);

                var startingPrice = p.GetLocalization("StartingPrice", App.CultureInfo.Name);
                if (string.IsNullOrEmpty(startingPrice))
                {
                    var sameProductPrice = true;
                    // sameProductPrice is passed by ref, so the view model can clear it.
                    var lowestPrice = _viewModel.GetLowestPrice(p.Id, ref sameProductPrice);

                    if (sameProductPrice)
                    {
                        productBlock.ProductPrice = String.Format(Localization.Resx.AppResources.SamePriceFormat, App.TenantContext.FormatPrice((decimal) lowestPrice));
                    }

                    // Product types are compared without regard to case. Photo books use the
                    // two-pack format, mugs use the same-price format, and all others use the
                    // best-price format.
                    if (productBlock.ProductType.EqualsIgnoreCase(ProductType.PhotoBook))
                    {
                        productBlock.ProductPrice = String.Format(
                            Localization.Resx.AppResources.TwoPackPriceFormat, App.TenantContext.FormatPrice((decimal) lowestPrice));
                    }
                    else if (productBlock.ProductType.EqualsIgnoreCase(ProductType.Mug))
					{
						productBlock.ProductPrice = String.Format(
							Localization.Resx.AppResources.SamePriceFormat, (App.TenantContext.FormatPrice((decimal)lowestPrice)));
					}
                    else
                    {
                        productBlock.ProductPrice = string.Format(Localization.Resx.AppResources.BestPriceFormat, App.TenantContext.FormatPrice((decimal)lowestPrice));
                    }
                }
                else
                {
                    productBlock.ProductPrice = p.GetLocalization("StartingPrice", App.CultureInfo.Name);
                }

                var displayType = p.Attributes.GetDisplayType(App.CultureInfo.Name);

                // Read with the tenant culture rather than the app culture. When not blank, it
                // replaces whatever price was set above.
                var tieredPriceFormat = p.GetDescription("TieredPriceFormat", App.TenantContext.Culture.Name);
                if (!string.IsNullOrWhiteSpace(tieredPriceFormat))
                {
                    productBlock.ProductPrice = tieredPriceFormat;
                }

                productBlock.StyleId = $"AppLandingPage-{productBlock.ProductTitle}{productBlock.ProductPrice}";

                // Double-column blocks also show the tiered format as wide text.
                if (displayType == ProductDisplayType.DoubleColumn)
                {
                    productBlock.SetWideText(tieredPriceFormat);
                }

                // The block is bound to itself so its own properties feed its bindings.
                productBlock.BindingContext = productBlock;

                // A single-column block fills one cell. For example, two in a row go to (0,0) and
                // (1,0), and then x reaches 2 and wraps.
                if (displayType == ProductDisplayType.SingleColumn)
                {
                    ProductTypes.Children.Add(productBlock, x, y);
                    x += 1;
                    productBlock.TabIndex++;
                }
                else
                {
                    // A wide block needs a fresh row. After a single block at (0,0), x is 1, so
                    // the wide block moves to (0,1), spans both columns and leaves x at 2.
                    if (x > 0)
                    {
                        x = 0;
                        y++;
                    }
                    ProductTypes.Children.Add(productBlock, x, y);
                    Grid.SetColumnSpan(productBlock, 2);

                    x += 2;
                }

                // Once both columns are used, move to the start of the next row.
                if (x > 1)
                {
                    x = 0;
                    y++;
                }
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Keeps the carousel at a 1500:1052 ratio. For example, a width of 375 gives a height
            // of 263.
            CarouselHeight.Height = width * 1052 / 1500;
        }

        protected override async  void OnAppearing()
        {
            base.OnAppearing();
            // Product types are fetched on every appearance. The result arrives through
            // PropertyChanged, which calls DisplayProducts.
            _viewModel.GetProductTypesCommand.Execute(null);
        }
    }
}
