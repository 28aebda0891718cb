/*
 * Builds a product-selection page for one product type. The constructor loads that type's products
 * from App.TenantContext, fills the XAML grid with one ProductBlock per product, then hides blocks
 * that have no image. Each block is placed by a shared column/row cursor: single-column blocks
 * take one cell, other blocks span two columns, and the cursor wraps to a new row once the column
 * passes 1. Tapping a block runs the view model's GoToImageSourceCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Localization;
using Mobile.Controls;
using Mobile.Extensions;
using Mobile.Helpers;
using Mobile.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductOptionPage : ContentPage
    {
        private List<Product> _products;

        public List<Product> Products
        {
            get
            {
                return _products;
            }

            set
            {
                _products = value;
            }
        }

        public ProductType ProductType { get; set; }

        private ProductOptionPageViewModel _viewModel;

        public Grid Grid { get; set; }

        public ProductOptionPage(ProductType productType)
        {
            InitializeComponent();
            ViewModel.SetupCartIcon(this, CartToolbarItem);

            // The view model gets this page's Navigation and then becomes the BindingContext, so
            // blocks can bind to its command.
            _viewModel = new ProductOptionPageViewModel(Navigation);
            Title = productType.GetLocalization("TitleProductOption", App.CultureInfo.Name);

            BindingContext = _viewModel;
            ProductType = productType;
            Products = App.TenantContext.GetProducts(productType.Id);
            // Grid must be assigned before SetupProductContainers and CheckProductBlockImage,
            // because both work only through this property.
            Grid = grid;

            SetupProductContainers();

            CheckProductBlockImage();
        }

        private void SetupProductContainers()
        {
            // Layout cursor shared by all products, advanced in list order so the product order
            // sets the grid order.
            var column = 0;
            var row = 0;

            for (var idx = 0; idx < Products.Count; idx++)
            {
                var item = Products[idx];
                var productBlock = new ProductBlock();
                var description = item.GetDescription("ShortDescription", App.CultureInfo.Name);
                // Descriptions starting with a digit are read as "WxH" sizes, so screen readers
                // hear "W by H" instead of the raw text. If there is no 'x', AutomationId stays
                // unset. An empty description is read as text.
                if (!char.IsDigit(description.FirstOrDefault()))
                {
                    productBlock.AutomationId = $"{Localization.Resx.AppResources.Option} {description} {item.GetPriceString(App.CultureInfo)}";
                }
                else
                {
                    // Only the first lowercase 'x' splits the text. For example, "10x15" gives
                    // idxOfX 2, so the left part is "10" and the right part is Substring(3, 2),
                    // which is "15".
                    var idxOfX = description.IndexOf('x');
                    if (idxOfX != -1)
                        productBlock.AutomationId = $"{Localization.Resx.AppResources.Option} {description.Substring(0, idxOfX)} {Localization.Resx.AppResources.By} {description.Substring(idxOfX + 1, description.Length - idxOfX - 1)} {item.GetPriceString(App.CultureInfo)}";
                }
                var displayType = item.Attributes.GetDisplayType(App.CultureInfo.Name);
                var displayTypeEN = item.Attributes.GetDisplayType("EN");
                // The fallback file name is the first image's FileName, or null when Images is
                // null or empty.
                productBlock.ProductImage = item.Images.GetProductImagePath(ProductImageType.ProductOption, App.CultureInfo.Name, item.Images?.FirstOrDefault()?.FileName);
                productBlock.ProductTitle = item.GetDescription("ShortDescription", App.CultureInfo.Name);
                productBlock.ProductType = item.Type.Name;
                productBlock.Type = item.Type;
                productBlock.Product = item;
                productBlock.ProductPrice = item.GetPriceString(App.CultureInfo);
                productBlock.BindingContext = productBlock;
                productBlock.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.GeneralSelectionHelpText);

                if (displayType == ProductDisplayType.SingleColumn)
                {
                    Grid.Children.Add(productBlock, column, row);
                    column += 1;
                    productBlock.TabIndex++;
                }
                else
                {
                    // Wide blocks prefer the localized TieredPriceFormat text and fall back to the
                    // short description.
                    if (!string.IsNullOrWhiteSpace(item.GetDescription("TieredPriceFormat", App.CultureInfo.Name)))
                    {
                        description = item.GetDescription("TieredPriceFormat", App.CultureInfo.Name);
                    }

                    productBlock.SetWideText(description);
                    // A wide block after a lone one-third block starts the next row.
                    if (column == 1)
                    {
                        column = 0;
                        row++;
                    }
                    Grid.Children.Add(productBlock, column, row);
                    Grid.SetColumnSpan(productBlock, 2);
                    column += 2;
                }

                // Wraps after the second cell is used. For example, single, single, wide places
                // blocks at (0,0), (1,0) and then (0,1) spanning two columns, after which the
                // cursor moves to row 2.
                if (column > 1)
                {
                    column = 0;
                    row++;
                }
                // The tap is attached after placement, so every block gets it whichever layout
                // branch it took.
                productBlock.SetTappedGesture(_viewModel.GoToImageSourceCommand);
            }
        }

        private async void ImageSource_Tapped(object sender, EventArgs e)
        {
            var imageSourcePage = new ImageSourcePage(ChoosePhotoActions.ProductEdit);
            await App.MainNavgation.PushAsyncSingle(imageSourcePage, false);
        }

        public void CheckProductBlockImage()
        {
            // The cast in the loop requires every child of Grid to be a ProductBlock; any other
            // child type throws an InvalidCastException.
            foreach (ProductBlock productBlock in Grid.Children)
            {
                // A null, empty or whitespace image path hides the block, but its grid cell
                // assignment stays unchanged.
                if (string.IsNullOrWhiteSpace(productBlock.ProductImage))
                {
                    productBlock.IsVisible = false;
                }
            }
        }
    }
}
