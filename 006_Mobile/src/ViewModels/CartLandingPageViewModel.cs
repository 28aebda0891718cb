using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.TemplateRender;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Project;
using Mobile.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The cart page: the subtotal, the lists of prints and photo books in the cart, removing and
    /// re-editing items, and the way on to checkout.
    /// </summary>
    public class CartLandingPageViewModel : BaseViewModel
    {
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IProjectCache _projectCache = App.Container.GetInstance<IProjectCache>();
        private readonly IValidateThemesService _validateThemesService = App.Container.GetInstance<IValidateThemesService>();

        public CartLandingPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            BackToHomeCommand = new Command(async () => await GoToHome(), () => AreButtonsEnabled);
            GoToShippingCommand = new Command(async () => await GoToShipping(), () => AreButtonsEnabled);
            CurrentCart.PropertyChanged += (sender, e) =>
            {
                OnPropertyChanged(nameof(CartSubTotal));
                OnPropertyChanged(nameof(ProductsVisible));
            };
        }

        public MobileCart CurrentCart => _cartService.CurrentCart;

        /// <summary>
        /// The sub total line under the cart, e.g. "Sub total: $12.50".
        /// </summary>
        public string CartSubTotal => $"{AppResources.SubTotal}: {App.TenantContext.FormatPrice(CurrentCart.SubTotal)}";

        public bool ProductsVisible => CurrentCart.TotalItemsInCart > 0;

        /// <summary>
        /// True while the cart page is the page shown.
        /// </summary>
        public bool PageDisplayed { get; set; }

        public bool IsNoNetworkAvailable => Connectivity.NetworkAccess != NetworkAccess.Internet;

        /// <summary>
        /// The global print options row of the cart, once it is built.
        /// </summary>
        public GlobalPrintSectionView PrintControls { get; set; }

        public ICommand BackToHomeCommand { get; }

        public ICommand GoToShippingCommand { get; }

        public List<MobilePrint> GetPrintItems()
        {
            return CurrentCart.GetAllItems().Where(p => p.IsProductTypePrint()).ToList();
        }

        public List<MobilePrint> GetPhotobookItems()
        {
            return CurrentCart.GetItemsOfType(ProductType.PhotoBook);
        }

        public int GetPhotobookItemCount()
        {
            return GetPhotobookItems().Count;
        }

        public void UpdateTotals()
        {
            _cartService.RefreshTotals();
            OnPropertyChanged(nameof(CartSubTotal));
            OnPropertyChanged(nameof(ProductsVisible));
        }

        public async void ClearCart()
        {
            await _cartService.Clear();
            UpdateTotals();
        }

        public Task<bool> DisplayConfirmRemoveItemMessage()
        {
            return App.CartLandingPage.DisplayConfirmationAlert(AppResources.ButtonRemove, AppResources.RemoveCartItemConfirm, AppResources.OK, AppResources.Cancel);
        }

        /// <summary>
        /// Removes the print after the shopper confirms; false when they decline.
        /// </summary>
        public async Task<bool> RemovePrint(MobilePrint print)
        {
            if (!await DisplayConfirmRemoveItemMessage())
                return false;
            await _cartService.RemoveSingleItem(print);
            UpdateTotals();
            return true;
        }

        /// <summary>
        /// Opens an item of the cart again: cards in the builder, other products in the editor.
        /// </summary>
        public async Task CropPrint(MobilePrint print)
        {
            if (print == null)
                return;
            App.WorkingProduct = print.Product;
            if (print.Product.Type.Attributes.IsMultiPage(App.CultureInfo.Name))
            {
                // The card opens as Card projects opens it, with the theme of its saved project.
                var project = (await _projectCache.LoadProjects(print.Product.Type.Name)).First(p => p.Product?.Id == print.Id);
                await Navigation.PushAsync(new MultiSurfaceProductBuilder(project.Theme, print, Enumerations.MultiSurfaceBuilderEnums.MultiSurfaceBuilderState.Edit));
            }
            else
            {
                App.WorkingMobilePrints.Clear();
                App.WorkingMobilePrints.Add(print);
                await Navigation.PushAsync(new ProductEditPage(print));
            }
        }

        public async void CheckLowResolution(MobilePrint print)
        {
            await print.CheckResolution();
        }

        /// <summary>
        /// Flags a print whose crop cuts away more of the photo than the configured threshold.
        /// </summary>
        public void CheckCrop(MobilePrint print)
        {
            var image = print.Template?.GetFirstImagePlaceholder();
            var photo = image?.Photo;
            if (photo == null)
                return;
            print.IsCropOkay = image.IsCropOK(new TemplateSize(photo.GetWidth(), photo.GetHeight()), Settings.CropWarningThreshold);
        }

        /// <summary>
        /// Outlines the views a tooltip talks about, or takes the outline away again.
        /// </summary>
        public void ToggleHighLight(IList<View> views, bool highlight)
        {
            foreach (var view in views)
            {
                view.BackgroundColor = highlight ? Color.FromHex("#FFF3C4") : Color.Transparent;
            }
        }

        /// <summary>
        /// Takes out of the cart the items whose device photo has been deleted since they were
        /// added.
        /// </summary>
        public async Task CheckForDeletedPhotosOnPageAppearing()
        {
            var missing = CurrentCart.GetAllItems().Where(p => p.CheckPhotoMissingFromSource()).ToList();
            if (missing.Count == 0)
                return;
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _cartService.RemoveMultipleItems(missing);
                UpdateTotals();
                await Application.Current.MainPage.DisplayAlert(AppResources.ChoosePhotoPageAlertTitle, AppResources.RemoveImagesFromCart, AppResources.OK);
            });
        }

        /// <summary>
        /// Takes out of the cart the cards whose theme is no longer offered. Cards are matched to
        /// their saved projects, which hold the theme; without an answer from the service nothing
        /// is removed.
        /// </summary>
        public async Task VerifyIfCartItemsHaveValidThemes()
        {
            var cards = CurrentCart.GetAllItems().Where(p => p.Product?.Type != null && p.Product.Type.Attributes.IsMultiPage(App.CultureInfo.Name)).ToList();
            if (cards.Count == 0)
                return;

            var projects = new List<SavedProjectTemplate>();
            foreach (var typeName in cards.Select(c => c.Product.Type.Name).Distinct())
                projects.AddRange(await _projectCache.LoadProjects(typeName) ?? new List<SavedProjectTemplate>());

            var cardThemes = new Dictionary<MobilePrint, SavedProjectTemplate>();
            var productsWithThemes = new Dictionary<string, IList<string>>();
            foreach (var card in cards)
            {
                var project = projects.FirstOrDefault(p => p.Product?.Id == card.Id && p.Theme != null);
                if (project == null)
                    continue;
                cardThemes[card] = project;
                productsWithThemes = _validateThemesService.GetThemesForValidation(productsWithThemes, project.Theme.Id, card.ProductSku);
            }
            if (cardThemes.Count == 0)
                return;

            var result = await _validateThemesService.GetValidatedThemes(productsWithThemes);
            if (result?.Themes == null)
                return;

            var invalid = cardThemes.Where(c => result.Themes.TryGetValue(c.Key.ProductSku, out var themes)
                                                && themes.TryGetValue(c.Value.Theme.Id, out var valid) && !valid)
                                    .Select(c => c.Key).ToList();
            if (invalid.Count == 0)
                return;

            await _cartService.RemoveMultipleItems(invalid);
            UpdateTotals();
            await Application.Current.MainPage.DisplayAlert(AppResources.ThemesNotAvailableTitle, AppResources.ThemesNotAvailableMessageSavedProjects, AppResources.OK);
        }

        public void NavigationTelemetry(string method, Type nextPage)
        {
            TelemtryService.TrackEvent("Cart", new Dictionary<string, string>
            {
                { "Method", method },
                { "ClientId", $"{App.InstallId}" },
                { "NextPage", nextPage.ToString() },
                { "CartCount", $"{CurrentCart.TotalItemsInCart}" }
            });
        }

        private async Task GoToHome()
        {
            NavigationTelemetry("CartLandingPageViewModel::GoToHome", typeof(AppLandingPage));
            await Navigation.PopToRootAsync();
        }

        private async Task GoToShipping()
        {
            if (await MultiTapHandler.IsMultiButtonTap())
                return;
            if (IsNoNetworkAvailable)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.NoNetworkTitle, AppResources.NoNetworkMessage, AppResources.OK);
                return;
            }
            NavigationTelemetry("CartLandingPageViewModel::GoToShipping", typeof(ShippingOptionsPage));
            await Navigation.PushAsync(new ShippingOptionsPage());
        }
    }
}
