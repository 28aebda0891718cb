using System.Linq;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Interfaces;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The landing page of the working product type: its picture and description, and the start of
    /// a new product. Photo books are made in the native book editor; a type whose products must be
    /// chosen shows them first; every other type makes its first product and goes on to its
    /// categories, themes or photo sources.
    /// </summary>
    public class ProductLandingPageViewModel : BaseViewModel
    {
        public ProductLandingPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            ProductType = App.WorkingProduct?.Type;
            GoToProductEditPageCommand = new Command(GoToProductEditPage);
        }

        public ProductType ProductType { get; set; }

        public string Title => ProductType?.GetLocalization("Title", App.CultureInfo.Name);

        public string Description => ProductType?.GetDescription("Description", App.CultureInfo.Name);

        public string ProductImage => ProductType?.Images.GetProductImagePath(ProductImageType.ProductPreview, App.CultureInfo.Name, ProductType.SmallPreviewImageFileName);

        public ICommand GoToProductEditPageCommand { get; }

        public bool HasSavedProjects => ProductType?.Attributes.SavedProjects(App.CultureInfo.Name) ?? false;

        public ICommand GoToProjectsPageCommand => new Command(() => Navigation.PushAsync(new Views.ProjectsPage()));

        public void GoToProductEditPage()
        {
            if (ProductType.IsType(ProductType.PhotoBook))
            {
                // A new book has no id yet.
                DependencyService.Get<INativePages>().EditPhotobook(0);
                return;
            }
            if (!ProductType.Attributes.SkipProductOptionsPage(App.CultureInfo.Name))
            {
                Navigation.PushAsync(new ProductOptionPage(ProductType));
                return;
            }
            App.WorkingProduct = App.TenantContext.GetProducts(ProductType.Id).First();
            GoToNextPageDependingOnProductType(ProductType, Title);
        }
    }
}
