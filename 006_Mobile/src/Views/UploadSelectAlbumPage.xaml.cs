/*
 * Lists albums for the user to pick as an upload destination, then opens a device photo chooser
 * aimed at that album. The constructor creates and binds the view model, then starts loading
 * albums without awaiting. While albums load, a gray busy overlay replaces the page content, and
 * load errors go to telemetry instead of propagating. Tapping an album sets up the device album
 * repository on first use before the chooser opens.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UploadSelectAlbumPage : ContentPage
    {
        readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        UploadSelectAlbumPageViewModel _viewModel = null;

        public UploadSelectAlbumPage()
        {
            InitializeComponent();

            // The cart toolbar icon is set up only when the tenant has product types.
            if (App.TenantContext.GetProductTypes().Count > 0) {
                Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);
            }

            _viewModel = new UploadSelectAlbumPageViewModel();
            BindingContext = _viewModel;

            // Not awaited, so the constructor returns while albums are still loading; LoadAlbums
            // catches its own errors.
            LoadAlbums();
        }

        public object ChooseAlbumActions { get; private set; }

        async Task Cart_ClickedAsync(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CartLandingPage());
        }

        async void ChooseAlbumListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var listView = sender as ListView;

            if (listView == null)
                return;

            var selectedAlbum = (Models.UIAlbum)listView.SelectedItem;

            // Device albums are built once; later taps reuse the initialized repository.
            if (!App.DeviceAlbumRepository.Initialized)
            {
                DependencyService.Get<IDeviceMedia>().SetupRepositories(App.DeviceAlbumRepository);
                await DependencyService.Get<IDeviceMedia>().BuildDeviceAlbums();
            }

            ChooseAlbumPage chooseAlbumPage = new ChooseAlbumPage(RepositorySource.Device, ChoosePhotoActions.UploadToPhotoCenter);
            // The tapped album's display name becomes the upload target name on the chooser page.
            chooseAlbumPage.PCUploadAlbumName = selectedAlbum.Album.DisplayName;
            await App.MainNavgation.PushAsync(chooseAlbumPage);

            // Unhighlight Cell
            listView.SelectedItem = null;
        }

        async Task LoadAlbums()
        {
            try
            {
                SetActivityIndicator(true);
                await _viewModel.PopulateAlbums();
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex,
                    new Dictionary<string, string>
                    { { "UploadSelectAlbumPage::LoadAlbums", "Error" } }
                    );
            }
            finally
            {
                // Runs after success or failure, so the overlay never stays up.
                SetActivityIndicator(false);
            }
        }

        #region Helpers
        /// <summary>
        /// Passing true hides PageStack and shows the spinner, layer and label on gray; false does
        /// the reverse on white.
        /// </summary>
        void SetActivityIndicator(bool isBusy)
        {
            // Hide the albumpage and show the activity indicator
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;

            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;

            if (isBusy)
                BackgroundColor = Color.Gray;
            else
                BackgroundColor = Color.White;
        }
        #endregion
    }
}
