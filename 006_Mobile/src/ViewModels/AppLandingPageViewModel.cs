/*
 * Drives the app landing page. GetProductTypesCommand refreshes app data, then loads the tenant's
 * product types into the bound ProductTypes list, with IsBusy set meanwhile. Tapping a product
 * block sets App.WorkingProduct, preferring the tenant's first configured product for photo books
 * and prints, and pushes the product landing page. GetLowestPrice gives the lowest first-pricing
 * price for a product type and reports through its ref flag whether prices differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Controls;
using Mobile.Extensions;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class AppLandingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing store for ProductTypes; it starts empty so bindings see a list before the first
        /// load.
        /// </summary>
        private List<ProductType> _productTypes { get; set; } = new List<ProductType>();

        public AppLandingPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            ProductTappedGesture = new Command(GoToProductLandingPage);

            // The constructor does not load anything itself; this command has to be executed to
            // fill ProductTypes.
            GetProductTypesCommand = new Command(async() => await GetProductTypes());
        }

        public List<ProductType> ProductTypes
        {
            get
            {
                return _productTypes;
            }
            set
            {
                _productTypes = value;
                OnPropertyChanged("ProductTypes");
            }
        }
    
        public Command GetProductTypesCommand;

        private async Task GetProductTypes()
        {
            IsBusy = true;

            App app = (App)Xamarin.Forms.Application.Current;
            await app.RefreshData();
           
            // Read only after RefreshData completes, so the list comes from the refreshed tenant
            // data.
            ProductTypes = Mobile.App.TenantContext.GetProductTypes();
            IsBusy = false;
        }

        private void GoToProductLandingPage(object sender)
        {
            var navigationStack = Navigation.NavigationStack;

			//limit performing action to one navigation at a time
			if (navigationStack[navigationStack.Count - 1].GetType() != typeof(AppLandingPage))
			{
				return;
			}

            ProductBlock productBlock = (ProductBlock)sender;
            ProductType productType = productBlock.Type;
            // Product types other than photo book and print keep this new product, which carries
            // only the tapped type.
            Mobile.App.WorkingProduct = new Product { Type = productType };

            //for photobook: set the working product to have one that was already configured with a theme 
            if (productBlock.ProductType.EqualsIgnoreCase(ProductType.PhotoBook))
            {
                var products = Mobile.App.TenantContext.GetProducts(ProductType.PhotoBook);

                //default to first photobook
                if (products != null && products.Count > 0)
                {
                    Mobile.App.WorkingProduct = products[0];
                }
            }
            else if (productBlock.ProductType.EqualsIgnoreCase(ProductType.Print))
            {
                var products = Mobile.App.TenantContext.GetProducts(ProductType.Print);
                //default to first print
                if (products != null && products.Count > 0)
                {
                    Mobile.App.WorkingProduct = products[0];
                }
            }

            App.MainNavgation.PushAsyncSingle(new ProductLandingPage());
        }

        /// <summary>
        /// Uses each product's first pricing, skipping products without one and those the sku check
        /// excludes. singlePrice is only ever set to false, so a caller must pass true. Example:
        /// prices 5, 5, 3 return 3 with singlePrice false, while 5, 5 return 5 with it untouched.
        /// If no product has a pricing, the starting value comes back unchanged.
        /// </summary>
        public double GetLowestPrice(int producttypeid, ref bool singlePrice)
        {
            List<Product> products = Mobile.App.TenantContext.GetProducts(producttypeid);
            double lowestPrice = 99999.999;
            int numOfLowest = 0;
            foreach (Product product in products)
            {
                if (product.Sku != null && product.Sku.Contains("ionalPage")) // Skip Additional Page
                    continue;

                var pricing = product.Pricings.FirstOrDefault();

                if (pricing == null)
                    continue;

                if (pricing.Price < lowestPrice)
                {
                    if (numOfLowest >= 1)
                        singlePrice = false;
                    lowestPrice = pricing.Price;
                    numOfLowest++;
                }

                // Catches a higher price seen after the lowest, such as 3 then 5, which the branch
                // above never enters.
                if (pricing.Price != lowestPrice && numOfLowest >= 1)
                    singlePrice = false;
            }

            return lowestPrice;
        }

        public ICommand ProductTappedGesture { get; protected set;}
    }
}
