/*
 * Supplies the album list for a page where the user picks an album from the one repository source
 * given at construction. The constructor picks the album repository for that source and logs the
 * choice; only the device source loads albums right away and enables pull-to-refresh. For Facebook
 * and GooglePhoto, SetupAuthService attaches the matching auth service, and a successful login
 * passes the tokens to the repository and raises OnAuthLoginComplete. An error or a cancel pops
 * the current page instead. SetAlbums wraps repository albums as UIAlbum items in the bound Albums
 * collection, and PopulateAlbumPhotoFullInfo fetches photos for cloud albums on demand.
 */
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using Mobile.Models;
using Mobile.Services.Auth;
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class ChooseAlbumPageViewModel : BaseViewModel
    {
        public event AuthLoginComplete OnAuthLoginComplete;
        public ObservableRangeCollection<UIAlbum> Albums { get; set; } = new ObservableRangeCollection<UIAlbum>();
        public IAuthService AuthService { get; set; } = null;
        public IAlbumRepository AlbumRepo { get; set; } = null;
        public bool RefreshEnabled { get; set; }
        public bool Refreshing { get; set; }

        /// <summary>
        /// Guards the auth subscriptions so they are never attached twice, and are only detached
        /// when they were attached.
        /// </summary>
        bool _authEventHandlersSet = false;
        RepositorySource _repositorySource;
        
        public ChooseAlbumPageViewModel(RepositorySource repositorySource)
        {
            _repositorySource = repositorySource;

            // Cloud sources load no albums here. A source outside these four cases leaves
            // AlbumRepo null.
            switch (repositorySource)
            {
                case RepositorySource.Device:
                    RefreshEnabled = true;
                    UpdatePhotosRefreshCommand = new Command(async () => await RefreshPhoto());
                    OnPropertyChanged();
                    AlbumRepo = App.DeviceAlbumRepository;
                    // The device load blocks on the repository, so the constructor returns with
                    // Albums already filled.
                    RefreshDeviceAlbums();
                    TelemtryService.TrackEvent("AlbumSource", new Dictionary<string, string> {
                                { "Source", "Device" },  { "UserId", App.InstallId.ToString() }});
                    break;
                case RepositorySource.Facebook:
                    AlbumRepo = App.CloudProvider.GetProvider(RepositorySource.Facebook);
                    TelemtryService.TrackEvent("AlbumSource", new Dictionary<string, string> {
                                { "Source", "Facebook" }, { "UserId", App.InstallId.ToString() } });
                    break;
                case RepositorySource.GooglePhoto:
                    AlbumRepo = App.CloudProvider.GetProvider(RepositorySource.GooglePhoto);
                    TelemtryService.TrackEvent("AlbumSource", new Dictionary<string, string> {
                                { "Source", "GooglePhotos" }, { "UserId", App.InstallId.ToString() } });
                    break;
                case RepositorySource.AlrezaPhoto:
                    AlbumRepo = App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto);
                    TelemtryService.TrackEvent("AlbumSource", new Dictionary<string, string> {
                                { "Source", "PhotoCenter" }, { "UserId", App.InstallId.ToString() } });
                    break;
            }
        }

        /// <summary>
        /// Detaches the auth handlers if login never finished; does nothing when none were
        /// attached.
        /// </summary>
        ~ChooseAlbumPageViewModel()
        {
            RemoveAuthEventHandlers();
        }

        public void SetupAuthService()
        {
            // Only Facebook and GooglePhoto get an auth service. For other sources AuthService
            // stays as it was, null by default, and AddAuthEventHandlers then does nothing.
            switch (_repositorySource)
            {
                case RepositorySource.Facebook:
                    AuthService = App.FacebookAuthService;
                    break;
                case RepositorySource.GooglePhoto:
                    AuthService = App.GooglePhotoAuthService;
                    break;
            }
            AddAuthEventHandlers();
        }

        private void AddAuthEventHandlers()
        {
            if (AuthService != null && !_authEventHandlersSet)
            {
                // The authenticator is created before any handlers are attached. The flag check
                // above makes repeated SetupAuthService calls harmless.
                AuthService.CreateAuthenticator();
                AuthService.AddAuthEventHandlers();
                AuthService.AuthenticationSuccessful += AuthService_AuthenticationSuccessful;
                AuthService.AuthenticationError += AuthService_AuthenticationError;
                AuthService.AuthenticationCanceled += AuthService_AuthenticationCanceled;
                _authEventHandlersSet = true;
            }
        }

        private void RemoveAuthEventHandlers()
        {
            if (AuthService != null && _authEventHandlersSet)
            {
                AuthService.RemoveAuthEventHandlers();
                AuthService.AuthenticationSuccessful -= AuthService_AuthenticationSuccessful;
                AuthService.AuthenticationError -= AuthService_AuthenticationError;
                AuthService.AuthenticationCanceled -= AuthService_AuthenticationCanceled;
                // The flag is cleared before the authenticator is disposed, so a later call from
                // the finalizer or another handler skips this block.
                _authEventHandlersSet = false;

                AuthService.DisposeAuthenticator();
            }
        }

        /// <summary>
        /// As an async void event handler it has no caller to receive exceptions, so they are
        /// caught and reported to telemetry here.
        /// </summary>
        private async void AuthService_AuthenticationSuccessful(string accessToken, string expiresIn, string refreshToken)
        {
            try
            {
                bool tokenSet = await AlbumRepo.SetRepoToken(accessToken, expiresIn, refreshToken);
                // A token the repository does not accept is handled like a login error: the page
                // is popped and the handlers are removed.
                if (!tokenSet)
                {
                    AuthService_AuthenticationError();
                    return;
                }
                // The handlers are detached before OnAuthLoginComplete is raised, so subscribers
                // see a service that no longer calls back into this view model.
                RemoveAuthEventHandlers();
                OnAuthLoginComplete?.Invoke();
            }
            catch (Exception ex)
            {
                await TelemtryService.TrackError(ex, new Dictionary<string, string> { { "ChooseAlbumPageViewModel", "AuthService_AuthenticationSuccessful" } }).ConfigureAwait(false);
            }
        }

        private void AuthService_AuthenticationError()
        {
            // Error and cancel both pop the current page without awaiting it.
            App.MainNavgation.PopAsync();
            TelemtryService.TrackEvent("ChooseAlbumPageViewModel", new Dictionary<string, string>
            {
                { "UserId", App.InstallId.ToString() }, {"Error", "Authentication Error" }
            }).ConfigureAwait(false);
            RemoveAuthEventHandlers();
        }
        private void AuthService_AuthenticationCanceled()
        {
            App.MainNavgation.PopAsync();
            RemoveAuthEventHandlers();
        }

        public async Task PopulateAlbumBasicInfo()
        {
            List<Album> repoAlbums = await AlbumRepo.GetAll();
            SetAlbums(repoAlbums);
        }

        public async Task<Album> PopulateAlbumPhotoFullInfo(Album album)
        {
            // Device albums come back unchanged. For cloud albums, photos are fetched and the
            // first one becomes the key photo: with three photos, KeyPhoto is Photos[0]. An empty
            // list leaves KeyPhoto as it was.
            switch (_repositorySource)
            {
                case RepositorySource.Device:
                    //Do nothing
                    break;
                case RepositorySource.Facebook:
                case RepositorySource.AlrezaPhoto:                
                case RepositorySource.GooglePhoto:
                    //Ok to get all albums, photos for cloud based repos
                    album.Photos = await AlbumRepo.GetPhotosForAlbum(album);
                    if (album.Photos.Count > 0)
                    {
                        album.KeyPhoto = album.Photos[0];
                    }
                    break;
                    
            }
            return album;
        }

        private void SetAlbums(IEnumerable<Album> albums)
        {
            // Clearing and then adding the batch rebuilds the list with one Add notification
            // rather than one per album.
            Albums.Clear();
            List<UIAlbum> uIAlbums = new List<UIAlbum>();
            foreach (var item in albums)
            {
                var uiAlbum = new UIAlbum(item);
                uIAlbums.Add(uiAlbum);
            }
            Albums.AddRange(uIAlbums, NotifyCollectionChangedAction.Add);
        }

        public Command RefreshCommand;
        public ICommand UpdatePhotosRefreshCommand { get; protected set; }

        public async Task RefreshPhoto()
        {
            // Runs synchronously even though the method is async. Refreshing is then reset and
            // announced so the bound refresh indicator stops.
            RefreshDeviceAlbums();
            this.Refreshing = false;
            this.OnPropertyChanged(nameof(Refreshing));
        }

        public void RefreshDeviceAlbums()
        {
            List<Album> repoAlbums = AlbumRepo.GetAll().Result;
            // The camera album is moved to the front of the list before it is shown.
            App.DeviceAlbumRepository.MoveCameraAlbumToTop(repoAlbums);
            SetAlbums(repoAlbums);
        }
    }
}
