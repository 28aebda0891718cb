/*
 * Lets the user name a new album, then opens a device album picker that uploads to the photo
 * center under that name. The constructor starts a token check against the photo repository.
 * Without a token, the check pushes a login modal and subscribes to its complete and cancel
 * events, and both handlers unhook themselves. SetActivityIndicator is the shared switch for the
 * busy overlay and for content visibility on every auth path. The upload button stays hidden until
 * the name has non-whitespace text.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Services.Auth;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UploadPage : BasePage
    {    
        #region Page View Models

        /// <summary>
        /// Also set as the BindingContext, and the appearing handler writes its color and
        /// visibility properties.
        /// </summary>
        private UploadPageViewModel _viewModel;
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        #endregion

        #region Private Properties

        /// <summary>
        /// Holds the login modal only while its handlers are attached, and RemoveAuthLoginHandlers
        /// clears it.
        /// </summary>
        private PhotoCenterLoginModalPage PhotoCenterLoginPage { get; set; } = null;

        #endregion

        public UploadPage()
        {
            InitializeComponent();
            // Runs synchronously up to its first await, so the busy overlay is already showing and
            // the content hidden when the constructor continues.
            Authenticate();
            _viewModel = new UploadPageViewModel(Navigation);
            BindingContext = _viewModel;
            // The cart icon is set up only when the tenant has at least one product type. With
            // zero, the toolbar item is left untouched.
            if (App.TenantContext.GetProductTypes().Count > 0)
            {
                ViewModel.SetupCartIcon(this, CartToolbarItem);
            }
        }

        /// <summary>
        /// Resets the view model and the existing-album button to their unpressed colors each time
        /// the page shows, undoing the colors the click handler sets.
        /// </summary>
        protected override void OnAppearing()
        {
            _viewModel.BackgroundColorBtn = Color.White;
            _viewModel.TextColor = Color.FromHex("#3071a9");
            this.ExistingAlbumButton.BackgroundColor = Color.White;
            this.ExistingAlbumButton.TextColor = Color.FromHex("#3071a9");
            _viewModel.IsHidden = false;
        }
        private async Task Authenticate()
        {
            try
            {
                SetActivityIndicator(true, false);

                // With an existing token the login modal is skipped, and the finally block then
                // shows the content.
                var isAuthenticated = await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).HasRepoToken();
                if (!isAuthenticated)
                {
                    // Trigger Authentication if necessary
                    PhotoCenterLoginPage = new PhotoCenterLoginModalPage();
                    // Subscribing before the push means events the modal raises reach this page.
                    PhotoCenterLoginPage.OnAuthLoginComplete += LoginPage_OnAuthLoginComplete;
                    PhotoCenterLoginPage.OnAuthLoginCanceled += LoginPage_OnAuthLoginCanceled;
                    await Navigation.PushAsync(PhotoCenterLoginPage);
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(
                    ex, new System.Collections.Generic.Dictionary<string, string> {
                        { "ChooseAlbumPage::AuthenticateAndLoadAlbumInfo", "Error" }
                    });
            }
            finally
            {
                // Runs after success, after an error, and right after the modal is pushed, so the
                // content is shown while login is still pending. The complete handler sets the
                // same state again.
                SetActivityIndicator(false, true);
            }
        }

        private void RemoveAuthLoginHandlers()
        {
            if (PhotoCenterLoginPage != null)
            {
                PhotoCenterLoginPage.OnAuthLoginComplete -= LoginPage_OnAuthLoginComplete;
                PhotoCenterLoginPage.OnAuthLoginCanceled -= LoginPage_OnAuthLoginCanceled;
                // Nulling the reference makes a second call a no-op.
                PhotoCenterLoginPage = null;
            }
        }

        private async void LoginPage_OnAuthLoginComplete()
        {
            SetActivityIndicator(false, true);
            RemoveAuthLoginHandlers();
        }

        private async void LoginPage_OnAuthLoginCanceled()
        {
            // un-register the event, and pop the login page.
            SetActivityIndicator(false, false);
            // Cancelling leaves the page content hidden (showContent false) before popping.
            RemoveAuthLoginHandlers();
            // Pops the login modal, which was pushed onto this page's navigation stack.
            await Navigation.PopAsync();
        }

        private async void UploadNowButton_Clicked(object sender, EventArgs e)
        {
            var newAlbumName = CreateAlbumNameTxt.Text;
            // Blank or whitespace-only names do nothing, and the button is hidden in that case
            // anyway.
            if (string.IsNullOrWhiteSpace(newAlbumName)) return;

            // Setup and build albums on device if they haven't been built already
            if (!App.DeviceAlbumRepository.Initialized)
            {
                // Device albums are set up and built only while the repository is uninitialized,
                // so later taps reuse it.
                DependencyService.Get<IDeviceMedia>()
                    .SetupRepositories(App.DeviceAlbumRepository);
                await DependencyService.Get<IDeviceMedia>().BuildDeviceAlbums();
            }

            //Show the "Choose Album" page
            var chooseAlbumPage = new ChooseAlbumPage(RepositorySource.Device, ChoosePhotoActions.UploadToPhotoCenter);
            chooseAlbumPage.PCUploadAlbumName = newAlbumName;
            // Pushed on the app's main navigation rather than this page's, carrying the typed
            // album name.
            await App.MainNavgation.PushAsync(chooseAlbumPage);
        }

        private void CreateAlbumNameTxt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CreateAlbumNameTxt.Text))
            {
                CreateAlbumNameTxt.TextColor = Color.Black;
                this.UploadNowButton.IsVisible = false;
            }
            else
            {
                CreateAlbumNameTxt.TextColor = (Color)Application.Current.Resources["ColorPrimary"];
                this.UploadNowButton.IsVisible = true;
            }
        }

        //FunctionToCreateTheActivityIndicator
        private void SetActivityIndicator(bool isBusy, bool showContent)
        {
            // Content visibility (showContent) and the busy overlay (isBusy) are set separately, so
            // content can stay hidden after loading ends.
            PageStack.IsVisible = showContent;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;
            // Gray background marks the busy state, and white restores the idle state.
            if (isBusy)
            {
                this.BackgroundColor = Color.Gray;
            }
            else
            {
                this.BackgroundColor = Color.White;
            }
        }

        private void ExistingAlbumButton_Clicked(object sender, EventArgs e)
        {
            // These colors are reverted only when the page next appears, and this handler performs
            // no navigation.
            this.ExistingAlbumButton.BackgroundColor = Color.FromHex("#3071A9");
            this.ExistingAlbumButton.TextColor = Color.White;
        }
    }
}
