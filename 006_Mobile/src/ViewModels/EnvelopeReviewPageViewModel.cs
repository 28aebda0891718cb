/*
 * Review step for an envelope product, offering back, edit and continue. Continue initialises the
 * product's values and applies the theme minimum. It then saves the project, adds the product to
 * the cart, saves the cart and clears the app's working prints, before handing navigation to the
 * builder state's cart command. Edit pushes the envelope form again in review state. A loading
 * overlay and the AreButtonsEnabled flag bracket the continue path, and failures in continue or
 * edit go to telemetry instead of propagating.
 */
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Mobile.Helpers;
using System.Collections.Generic;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.Common.Models.Content;
using Mobile.Views;

namespace Mobile.ViewModels
{
    public class EnvelopeReviewPageViewModel : ProductBaseViewModel
    {
        private MobilePrint _product;
        /// <summary>
        /// These services are resolved in field initialisers, so they exist before the constructor
        /// body runs.
        /// </summary>
        private ICartService _cartService = App.Container.GetInstance<ICartService>();
        private ICommand _continueButtonCommand;
        private ICommand _backButtonCommand;
        private ICommand _editButtonCommand;
        private bool _isReviewMode;
        private Theme _currentTheme;
        private ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private Account _address;
        /// <summary>
        /// Supplies the command that leads to the cart landing page once the product has been
        /// added.
        /// </summary>
        private readonly MultiSurfaceBuilderState _multiSurfaceBuilderState;

        public ICommand EditButtonCommand
        {
            get { return _editButtonCommand; }
            set { _editButtonCommand = value; OnPropertyChanged("EditButtonCommand"); }
        }
        public ICommand ContinueButtonCommand
        {
            get { return _continueButtonCommand; }
            set { _continueButtonCommand = value; OnPropertyChanged("ContinueButtonCommand"); }
        }

        public ICommand BackButtonCommand
        {
            get { return _backButtonCommand; }
            set { _backButtonCommand = value; OnPropertyChanged("BackButtonCommand"); }
        }

        public Account Address
        {
            get => _address;
            set
            {
                _address = value;
                OnPropertyChanged("Address");
            }
        }

        public Theme CurrentTheme
        {
            get => _currentTheme;
            set
            {
                _currentTheme = value;
                OnPropertyChanged("CurrentTheme");
            }
        }

        public bool IsReviewMode
        {
            get => _isReviewMode;
            set
            {
                _isReviewMode = value;
                OnPropertyChanged("IsReviewMode");
            }
        }

        public EnvelopeReviewPageViewModel(Theme currentTheme, MobilePrint product, MultiSurfaceBuilderState multiSurfaceBuilderState)
        {
            _multiSurfaceBuilderState = multiSurfaceBuilderState;

            // A new indicator page is handed to the loading service before ContinueButtonTapped
            // can show it.
            _loadingPageService.InitLoadingPage(new LoadingIndicatorPage());
            CurrentTheme = currentTheme;
            _product = product;

            // Back pops the page directly and leaves AreButtonsEnabled as it is.
            BackButtonCommand = new Command(async () => await Navigation.PopAsync());
            ContinueButtonCommand = new Command(async () => await ContinueButtonTapped());
            EditButtonCommand = new Command(async () => await EditButtonTapped()); 

        }

        private async Task ContinueButtonTapped()
        {
            _loadingPageService.ShowLoadingPage();

            if (AreButtonsEnabled)
                AreButtonsEnabled = false;

            try
            {
                // Values are initialised before the theme minimum is applied and before saving, so
                // the saved project and the cart entry both carry them.
                _product.InitializeProductValues();
                // ThemeMinQTY is overwritten only by a positive theme minimum; a zero or negative
                // minimum keeps the product's own value.
                if (CurrentTheme.MinQuantity > 0)
                {
                    _product.ThemeMinQTY = CurrentTheme.MinQuantity;
                }
                // Each step waits for the previous one: the cart add follows the project save, and
                // the cart save follows the add. An exception at any step skips the rest,
                // including clearing the working prints and the cart navigation.
                await SaveProject(CurrentTheme, _product);
                await _cartService.AddToCart(_product);
                await _cartService.Save();
                App.WorkingMobilePrints.Clear();
                Settings.UserHasBeenToCart = true;

                _multiSurfaceBuilderState.GotoCartLandingPage.Execute(Navigation);
            }
            catch (System.Exception ex)
            {
                // A failed save or cart write is tracked, and the page stays for another try.
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { $"{ nameof(EnvelopeReviewPageViewModel) }::{nameof(ContinueButtonTapped)}", "Error" } });
            }
            finally
            {
                // Runs on success and failure alike, so the overlay is hidden and the buttons are
                // re-enabled either way.
                _loadingPageService.HideLoadingPage();
                AreButtonsEnabled = true;
            }
        }

        private async Task BackButtonTapped()
        {
            // Clears AreButtonsEnabled before popping the current page.
            if (AreButtonsEnabled)
                AreButtonsEnabled = false;

            await Navigation.PopAsync();
        }

        private async Task EditButtonTapped()
        {
            try
            {
                // The form gets the current theme and product and is told it was opened from
                // review.
                await Navigation.PushAsync(new EnvelopeForm(_currentTheme, _product, MultiSurfaceBuilderState.Review));
            }
            catch (System.Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { $"{ nameof(EnvelopeReviewPageViewModel) }::{nameof(EditButtonTapped)}", "Error" } });
            }
        }
    }
}
