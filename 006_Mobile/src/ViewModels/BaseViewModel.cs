using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Services;
using Mobile.Views;
using MvvmHelpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// Shared base for view models: busy flag, button enabling, and navigation towards theme or
    /// photo selection.
    /// </summary>
    public abstract class BaseViewModel : ObservableObject
    {
        /// <summary>
        /// Resolved once per instance, when the view model is constructed.
        /// </summary>
        private readonly ILoadingPageService _loadingService = DependencyService.Get<ILoadingPageService>();

        protected ITelemetryService TelemtryService;
        private bool _areButtonsEnabled = true;

        private bool _isBusy;

        protected BaseViewModel()
        {
            TelemtryService = App.Container.GetInstance<ITelemetryService>();
            // Defaults to the app's main navigation. Subclasses may replace it, as the landing
            // page view model does with its constructor argument.
            Navigation = App.MainNavgation;
        }

        public INavigation Navigation { get; set; }

        public bool AreButtonsEnabled
        {
            get => _areButtonsEnabled;
            set
            {
                _areButtonsEnabled = value;
                OnPropertyChanged("AreButtonsEnabled");

            }

        } 

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }


        protected async Task GoToMultiSurfaceBuilder(Theme theme)
        {
            MultiSurfaceProductBuilder nextPage = null;

            Device.BeginInvokeOnMainThread(() =>
            {
                // Set on the UI thread because the bound loading UI reacts to it.
                IsBusy = true;
            });

            // do this calculation on a background thread
            await Task.Run(() =>
            {
                nextPage = new MultiSurfaceProductBuilder(theme);
            });

            // push new page on to main thread, and turn off loading page
            Device.BeginInvokeOnMainThread(async () =>
            {
                // BeginInvokeOnMainThread only queues this, so the returned task completes before
                // the push. IsBusy clears only after the push finishes.
                await Navigation.PushAsync(nextPage);
                IsBusy = false;
            });
        }


        /// <summary>
        /// Multi-page types without theme support go straight to the theme page. Multi-page types
        /// with theme support go to the category page first. Single-page types go to photo
        /// selection.
        /// </summary>
        protected void GoToNextPageDependingOnProductType(ProductType productType, string productBlockTitle)
        {
            if (productType.Attributes.IsMultiPage(App.CultureInfo.Name))
            {
                // let's decide which page to go to next
                if (!productType.Attributes.SupportsTheme(App.CultureInfo.Name))
                {
                    SkipCategoriesAndSubCategoriesPage();
                }
                else
                {
                    Navigation.PushAsync(new ProductCategoriesPage(App.WorkingProduct.Sku, productBlockTitle));

                }
            }
            else
            {
                Navigation.PushAsync(new ImageSourcePage(ChoosePhotoActions.ProductEdit));
            }
        }

        protected async Task SkipCategoriesAndSubCategoriesPage()
        {
            IsBusy = true;
            _loadingService.ShowLoadingPage();

            // These placeholder categories, with code 1 and named after the product type, stand in
            // for the category and subcategory choices that are skipped.
            Category category = new Category { Code = 1, Name = App.WorkingProduct.Type.Name };

            Category subCategory = new Category
            {
                Code = 1,
                Name = App.WorkingProduct.Type.Name,
            };

            await Navigation.PushAsync(new ProductThemePage(App.WorkingProduct.Sku, category, subCategory));

            // Give some time for last page appearing transition to finish as well 
            // as loading page transition to finish before hiding. Should still
            // feel reasonably fast to user but gets rid of weird glitch of loading
            // page hiding just a bit too early creating a "flash" effect
            await Task.Delay(10);

            _loadingService.HideLoadingPage();
            IsBusy = false;
        }
    }
}
