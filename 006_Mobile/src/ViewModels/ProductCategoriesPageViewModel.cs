/*
 * Fetches the content categories for one product and lets the user drill into them. The
 * constructor stores the navigation, prepares the loading page and starts GetCategories.
 * GetCategories shows the loading page and requests content for the product from the configured
 * catalogue. It then fills ContentCategories, sets the product name and title, and hides the
 * loading page. Selecting a category runs GotoSubCategoriesCommand.
 */
using Bradetec.Libraries.Common.Models.Content;
using Mobile.Models.Functions;
using Mobile.Services;
using Mobile.Services.Content;
using Mobile.Views;
using MvvmHelpers;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    internal class ProductCategoriesPageViewModel : BaseViewModel
    {
        private readonly IContentService _contentService = App.Container.GetInstance<IContentService>();
        private readonly ILoadingPageService _loadingService = DependencyService.Get<ILoadingPageService>();
        private string _contentTypeName;
        private string _productCategoryTitle;
        

        public ObservableRangeCollection<Category> ContentCategories { get; set; }

        public string ProductCategoryTitle
        {
            get => _productCategoryTitle;
            set
            {
                _productCategoryTitle = value;
                OnPropertyChanged(nameof(ProductCategoryTitle));
            }
        }

        public string ContentTypeName
        {
            get => _contentTypeName;
            set
            {
                _contentTypeName = value;
                OnPropertyChanged(nameof(ContentTypeName));
            }
        }

        public ProductCategoriesPageViewModel(string product, INavigation navigation, string productCategoryTitle)
        {
            Navigation = navigation;
            ContentCategories = new ObservableRangeCollection<Category>();
            _loadingService.InitLoadingPage(new LoadingIndicatorPage());
            // Started without awaiting, so the constructor returns before the categories arrive;
            // the collection fills later and the view updates through its change notifications.
            GetCategories(product, productCategoryTitle);
            GotoSubCategoriesCommand = new Command(GoToSubCategories);
        }

        public System.Windows.Input.ICommand GotoSubCategoriesCommand { get; set; }

        private void GoToSubCategories(object sender)
        {
            // The command parameter must be a Category; any other type makes the cast throw.
            var category = (Category)sender;
            IsBusy = true;
            // A single subcategory skips the subcategory list and opens that subcategory's themes
            // directly; two or more show the list.
            if (category.SubCategories.Count == 1)
            {
                Navigation.PushAsync(new ProductThemePage(ContentTypeName, category, category.SubCategories.First()));
            }
            else
            {
                Navigation.PushAsync(new ProductSubCategoriesPage(ContentTypeName, category));
            }

            IsBusy = false;
        }

        private async Task GetCategories(string product, string title)
        {
            IsBusy = true;
            _loadingService.ShowLoadingPage();
            var request = new GetContentRequest(App.MobileApp.ClientDetails)
            {
                Products = new[] { product },
                CatalogueId = Helpers.Settings.ContentCatalogueId
            };

            GetContentResult result = await _contentService.GetContentResult(request);
            // On a null result the list stays empty and ContentTypeName and the title stay unset,
            // so a later navigation passes a null content type.
            if (result != null)
            {
                ContentCategories.AddRange(result.Categories, NotifyCollectionChangedAction.Add);
                ContentTypeName = product;

                ProductCategoryTitle = title;
            }

            _loadingService.HideLoadingPage();
            IsBusy = false;
        }
    }
}
