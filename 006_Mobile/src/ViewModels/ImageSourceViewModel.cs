/*
 * Lists the photo sources the user can pick from: device photos, a photo center, Google Photos and
 * Facebook. The last three are removed when their provider settings are off. Choosing a source
 * pushes an album page for it, with the action given at construction. In the background the
 * constructor builds the device albums if needed and swaps the device entry's thumbnail for the
 * latest photo's path, toggling IsEnabled on the main thread around that work.
 */
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Models;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Services;
using Mobile.Models;
using Mobile.Views;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Mobile.Services.Tenant;

namespace Mobile.ViewModels
{
    public class ImageSourceViewModel : BaseViewModel
    {
        public readonly string ViewTitle = AppResources.ImageSourceTitle;
        public Command<RepositorySource> ImageSourceChosenCommand;
        /// <summary>
        /// Defaults to ProductEdit and is passed unchanged to every ChooseAlbumPage this view model
        /// opens.
        /// </summary>
        private ChoosePhotoActions ChoosePhotoAction = ChoosePhotoActions.ProductEdit;
        public List<ImageSourceItem> ImageSources { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static View ProductView { get; set; }

        private bool _facebookAvailable;
        public bool FacebookAvailable
        {
            get => _facebookAvailable;
            set
            {
                _facebookAvailable = value;
                OnPropertyChanged("FacebookAvailable");
            }
        }

        private bool _isEnabled;
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public ImageSourceViewModel(ChoosePhotoActions choosePhotoAction = ChoosePhotoActions.ProductEdit)
        {
            ChoosePhotoAction = choosePhotoAction;

            ImageSources = new List<ImageSourceItem>()
            {
                new ImageSourceItem()
                {
                    Name = AppResources.DevicePhotos,
                    Description = "Device",
                    Thumbnail = "icon_all_photos.png",
                    RepositorySource = RepositorySource.Device
                },
                new ImageSourceItem()
                {
                    Name = PhotoCenterImageSourceName(),
                    Description = "Alreza",
                    Thumbnail = "costcologo.png",
                    RepositorySource = RepositorySource.AlrezaPhoto
                },
                new ImageSourceItem()
                {
                    Name = AppResources.GooglePhotos,
                    Description = "Google Photos",
                    Thumbnail = "googlephotoslogo.png",
                    RepositorySource = RepositorySource.GooglePhoto
                },
                new ImageSourceItem()
                {
                    Name = AppResources.Facebook,
                    Description = "Facebook",
                    Thumbnail = "facebooklogo.png",
                    RepositorySource = RepositorySource.Facebook
                }
            };

            IsBusy = true;
            // Each chosen source pushes an album page for that source on the app's main
            // navigation.
            ImageSourceChosenCommand = new Command<RepositorySource>(async (RepositorySource repoSource) => await LaunchChooseAlbumPage(repoSource));
            
            // The availability filters run before the background task starts, so
            // ChangeDeviceThumbnail searches the filtered list; none of them removes the device
            // entry.
            GetFacebookAvailability();
            GetGoogleAvailability();
            GetPhotoCenterAvailability();

            // The thumbnail work runs on a thread-pool thread and is not awaited. Exceptions go to
            // debug output, and the finally re-enables the page on the main thread either way.
            Task.Run(async () =>
            {
                try
                {
                    await ChangeDeviceThumbnail();
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }
                finally
                {
                    Device.BeginInvokeOnMainThread(() => IsEnabled = true);
                }
            });

            // Set at once, apart from the background task, which queues its own IsEnabled updates
            // on the main thread.
            IsEnabled = true;
        }

        private async Task ChangeDeviceThumbnail()
        {
            // disable topbar while we change image thumbnail
            Device.BeginInvokeOnMainThread(() => IsEnabled = false);

            // Albums are built when the repository is not yet initialized, and once more while
            // App.WasCreated is false, after which that flag is set.
            if (!App.DeviceAlbumRepository.Initialized)
            {
                DependencyService.Get<IDeviceMedia>().SetupRepositories(App.DeviceAlbumRepository);
                await DependencyService.Get<IDeviceMedia>().BuildDeviceAlbums();
            }

            if (!App.WasCreated)
            {
                await DependencyService.Get<IDeviceMedia>().BuildDeviceAlbums();
                App.WasCreated = true;
            }

            var result = ImageSources.Find(x => x.RepositorySource == RepositorySource.Device);

            // A missing device entry returns before the re-enable at the end of this method; the
            // caller's finally still re-enables the page.
            if (result == null)
                return;

            var imagePath = await App.DeviceAlbumRepository.GetLatestPhotoPath();
            // A null or blank path keeps the bundled device icon.
            if (!string.IsNullOrWhiteSpace(imagePath))
            {
                if (!string.IsNullOrWhiteSpace(imagePath))
                    result.Thumbnail = imagePath;
            }

            // enable topbar again once the thumbnail has changed
            Device.BeginInvokeOnMainThread(() => IsEnabled = true);
        }

        private static string PhotoCenterImageSourceName()
        {
            // One retailer code selects the "Centre" resource string; every other tenant code
            // falls back to the "Center" one.
            switch (App.TenantContext.Code)
            {
                case RetailerCode.Cosca:
                    return AppResources.AlrezaPhotoCentre;
                default:
                    return AppResources.AlrezaPhotoCenter;
            }
        }

        private Task LaunchChooseAlbumPage(RepositorySource repositorySource)
        {
            // Pushes onto the app's main navigation, not this view model's Navigation, and returns
            // the push task for the command to await.
            return App.MainNavgation.PushAsync(new ChooseAlbumPage(repositorySource, ChoosePhotoAction));
        }

        private void GetFacebookAvailability()
        {
            // Find returns null when the entry is absent; List.Remove(null) then returns false, so
            // a missing entry does no harm.
            var result = ImageSources.Find(fb => fb.RepositorySource == RepositorySource.Facebook);

            if (!Settings.ImageProviderFacebook)
            {
                ImageSources.Remove(result);
            }
        }

        private void GetGoogleAvailability()
        {
            var result = ImageSources.Find(gl => gl.RepositorySource == RepositorySource.GooglePhoto);
            if (!Settings.ImageProviderGoogle)
            {
                ImageSources.Remove(result);
            }
        }

        private void GetPhotoCenterAvailability()
        {
            var result = ImageSources.Find(pc => pc.RepositorySource == RepositorySource.AlrezaPhoto);

            if (!Settings.ImageProviderPhotoCenter)
            {
                ImageSources.Remove(result);
            }
        }
    }
}
