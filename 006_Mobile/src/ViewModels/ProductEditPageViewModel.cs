using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.TemplateRender;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The single-photo product editor. A new product is the print that the photo choice left in
    /// App.WorkingMobilePrints; an existing cart item (PrintUnderEdit) is edited in place. Add to
    /// cart (or Save) puts the edited template into the cart and shows the cart.
    /// </summary>
    public class ProductEditPageViewModel : BaseViewModel
    {
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly MobilePrint _workingPrint;

        public ProductEditPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            _workingPrint = App.WorkingMobilePrints.FirstOrDefault();
            AddToCartCommand = new Command(async () => await AddToCart());
        }

        public ProductEditPageViewModel(INavigation navigation, MobilePrint print) : this(navigation)
        {
            _workingPrint = print;
            PrintUnderEdit = print;
            IsEditing = true;
        }

        /// <summary>
        /// The cart item being edited; null for a new product.
        /// </summary>
        public MobilePrint PrintUnderEdit { get; set; }

        public bool IsEditing { get; set; }

        /// <summary>
        /// Set when the page is left with the back button: the edits are not saved.
        /// </summary>
        public bool Discard { get; set; }

        public Template UseTemplate
        {
            get => _workingPrint?.Template;
            set => _workingPrint.Template = value;
        }

        public Photo UsePhoto => UseTemplate?.GetFirstImagePlaceholder()?.Photo;

        public bool IsPhotoSourceDeleted => _workingPrint?.IsPhotoMissingFromSource ?? false;

        public ICommand AddToCartCommand { get; }

        /// <summary>
        /// Lets go of the loaded pictures; a new product is dropped, and the saved cart keeps the
        /// template of an edited item as it was last saved.
        /// </summary>
        public Task DiscardChanges()
        {
            UseTemplate?.DisposeImage();
            if (!IsEditing)
                App.WorkingMobilePrints.Clear();
            return Task.CompletedTask;
        }

        private async Task AddToCart()
        {
            if (IsBusy || _workingPrint == null)
                return;
            IsBusy = true;

            if (PrintUnderEdit == null)
            {
                // The cart item is made of the working product, which a size or colour chosen
                // here has replaced.
                await _cartService.AddToCart(await Helpers.ViewModel.SetupTemplate(App.WorkingProduct, UseTemplate));
                App.WorkingMobilePrints.Clear();
            }
            else
            {
                await MobilePrint.SaveTemplate(UseTemplate, false);
            }
            await _cartService.Save();

            IsBusy = false;
            if (Navigation.NavigationStack.Contains(App.CartLandingPage))
                await App.PopToPage(typeof(CartLandingPage));
            else
                await Navigation.PushAsync(App.CartLandingPage);
        }
    }
}
