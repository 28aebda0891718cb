/*
 * Lists the photo albums of one source (device, Facebook, Google Photos or a photo center) and
 * opens a photo-choosing page for the tapped album. On construction the page goes busy and, for
 * any source but the device, tries to load albums. If no valid token exists, it starts a login,
 * either by pushing a login page or through an OAuth presenter. Both login paths share one
 * completion handler, which reloads the albums and then detaches every login handler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Auth;
using Mobile.ViewModels;
using Plugin.Settings.Abstractions;
using Xamarin.Auth.Presenters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Helpers;
using Bradetec.Libraries.Common.Enumerations;

namespace Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChooseAlbumPage : ContentPage
	{
		private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
		/// <summary>
		/// Created in the constructor from the source and used as the binding context, so every
		/// album and auth call in the page goes through it.
		/// </summary>
		private ChooseAlbumPageViewModel ChooseAlbumPageVM { get; set; } = null;
		private PhotoCenterLoginModalPage PhotoCenterLoginPage { get; set; } = null;
		public ChoosePhotoActions ChoosePhotoAction { get { return _choosePhotoAction; } }
		private ChoosePhotoActions _choosePhotoAction = ChoosePhotoActions.ProductEdit;
		/// <summary>
		/// Set by the caller and passed on to the photo page only when the action is an upload to
		/// the photo center.
		/// </summary>
		public string PCUploadAlbumName = string.Empty;
		private readonly RepositorySource _repositorySource = RepositorySource.Device;
		/// <summary>
		/// Records that the view model's completion event was subscribed, so that
		/// RemoveAuthLoginHandlers unsubscribes only when needed.
		/// </summary>
		private bool _authEventsSet = false;
		public ChooseAlbumPage(RepositorySource repositorySource, ChoosePhotoActions choosePhotoAction = ChoosePhotoActions.ProductEdit)
		{
			InitializeComponent();
			ViewModel.SetupCartIcon(this, CartToolbarItem);
			_repositorySource = repositorySource;
			_choosePhotoAction = choosePhotoAction;

			SetTitle();
			
			ChooseAlbumPageVM = new ChooseAlbumPageViewModel(repositorySource);

			BindingContext = ChooseAlbumPageVM;

			// Runs without being awaited, so the constructor returns while albums load behind the
			// busy overlay.
			AuthenticateAndLoadAlbumInfo();

			AlbumsListview.TabIndex = AlbumsListview.TabIndex + 1;
		}

		/// <summary>
		/// Detaches any login handlers still attached when the page is finalized.
		/// </summary>
		~ChooseAlbumPage()
		{
			RemoveAuthLoginHandlers();
		}

		private async Task AuthenticateAndLoadAlbumInfo()
		{
			try
			{
				SetActivityIndicator(true);
				// Device albums are not loaded here; only the busy overlay is toggled for that
				// source.
				if (_repositorySource != RepositorySource.Device)
				{
					bool albumsLoaded = await LoadAlbums();
					// False means the token was invalid, not that the album list is empty, so a
					// login starts only when authentication is missing.
					if (!albumsLoaded)
					{
						switch (_repositorySource)
						{
							//Cannot load photos display login for source

							case RepositorySource.AlrezaPhoto:
								{
									PhotoCenterLoginPage = new PhotoCenterLoginModalPage();
									// The login page gets both complete and cancel handlers; the
									// OAuth path below wires only completion.
									PhotoCenterLoginPage.OnAuthLoginComplete += LoginPage_OnAuthLoginComplete;
									PhotoCenterLoginPage.OnAuthLoginCanceled += LoginPage_OnAuthLoginCanceled;

									await Navigation.PushAsync(PhotoCenterLoginPage);

									break;
								}
							case RepositorySource.GooglePhoto:
							case RepositorySource.Facebook:
								{
									ChooseAlbumPageVM.SetupAuthService();

									_authEventsSet = true;
									ChooseAlbumPageVM.OnAuthLoginComplete += this.LoginPage_OnAuthLoginComplete;
									var presenter = new OAuthLoginPresenter();

									presenter.Login(ChooseAlbumPageVM.AuthService.Authenticator);

									break;
								}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_telemetryService.TrackError(ex, new Dictionary<string, string>(){{"ChooseAlbumPage::AuthenticateAndLoadAlbumInfo", "Error" }});
			}
			finally
			{
				SetActivityIndicator(false);
			}

		}

		/// <summary>
		/// Returns token validity rather than album count. For example, a valid token with zero
		/// albums returns true and shows the no-albums label, and no login is started.
		/// </summary>
		private async Task<bool> LoadAlbums()
		{
			bool validToken = await ChooseAlbumPageVM.AlbumRepo.HasRepoToken();
			if (validToken)
			{
				await ChooseAlbumPageVM.PopulateAlbumBasicInfo();
			}

			if (ChooseAlbumPageVM.Albums.Count > 0)
			{
				AlbumsListview.IsVisible = true;
				NoAlbumsLbl.IsVisible = false;
			}
			else
			{
				AlbumsListview.IsVisible = false;
				NoAlbumsLbl.IsVisible = true;
			}

			return validToken;
		}

		private async void ChooseAlbumListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			try
			{
				SetActivityIndicator(true);
				if (sender is ListView listView)
				{
					// Read before the selection is cleared, because clearing sets SelectedItem to
					// null.
					UIAlbum selectedAlbum = (UIAlbum)listView.SelectedItem;
					listView.SelectedItem = null;

					switch (_repositorySource)
					{
						case RepositorySource.Device:
						{
							// Abort any active renders for the album when moving to the next screen --
							//    if the page is not popped then it causes app instability
							App.ThumbnailRenderThread.AbortAllRenders();

							break;
						}
						case RepositorySource.Facebook:
						case RepositorySource.GooglePhoto:
						case RepositorySource.AlrezaPhoto:
						{
							// So we don't have attempted loads on photos we cannot show
							App.ThumbnailRenderThread.AbortAllRenders();

							// Remote albums are replaced by their full photo info before the photo
							// page receives them; device albums are passed as they are.
							selectedAlbum.Album = await ChooseAlbumPageVM.PopulateAlbumPhotoFullInfo(selectedAlbum.Album);

							break;
						}
					}

					ChoosePhotoPage photoPage = new ChoosePhotoPage(selectedAlbum.Album, _choosePhotoAction);
					if (_choosePhotoAction == ChoosePhotoActions.UploadToPhotoCenter)
					{
						photoPage.PCUploadAlbumName = this.PCUploadAlbumName;
					}
					
					await Navigation.PushAsync(photoPage);
				}
			}
			catch (Exception ex)
			{
				await _telemetryService.TrackError(ex, new Dictionary<string, string>(){{ "ChooseAlbumPage::ChooseAlbumListView_ItemTapped", "Error" }});
			}
			finally
			{
				SetActivityIndicator(false);
			}
		}

		/// <summary>
		/// Shared by the login page and the view model. Exceptions from reloading are swallowed,
		/// and the finally block always hides the loading page and detaches the handlers, so the
		/// next completion is not handled again.
		/// </summary>
		private async void LoginPage_OnAuthLoginComplete()
		{
			var loadingPageService = DependencyService.Get<ILoadingPageService>();
			loadingPageService.InitLoadingPage(new LoadingIndicatorPage());

			try
			{
				DependencyService.Get<ILoadingPageService>().ShowLoadingPage();
				await LoadAlbums();
			}
			catch (Exception)
			{
			}
			finally
			{
				DependencyService.Get<ILoadingPageService>().HideLoadingPage();

				RemoveAuthLoginHandlers();
			}
		}

		/// <summary>
		/// Only the pushed login page raises cancel. The handlers are detached before the page is
		/// popped.
		/// </summary>
		private void LoginPage_OnAuthLoginCanceled()
		{
			RemoveAuthLoginHandlers();
			this.Navigation.PopAsync();
		}

		/// <summary>
		/// While busy, the content stack is hidden and the overlay frame with its running indicator
		/// shows on a gray background.
		/// </summary>
		private void SetActivityIndicator(bool isBusy)
		{
			PageStack.IsVisible = !isBusy;
			FrameLayerIndicator.IsRunning = isBusy;
			FrameLayer.IsVisible = isBusy;
			this.BackgroundColor = isBusy ? Color.Gray : Color.White;
		}

		/// <summary>
		/// Each branch checks its own guard and then resets it, so a repeat call, such as from the
		/// finalizer after a completed login, does nothing.
		/// </summary>
		private void RemoveAuthLoginHandlers()
		{
			// remove any auth events so memory can clean up
			if (PhotoCenterLoginPage != null)
			{
				PhotoCenterLoginPage.OnAuthLoginComplete -= LoginPage_OnAuthLoginComplete;
				PhotoCenterLoginPage.OnAuthLoginCanceled -= LoginPage_OnAuthLoginCanceled;

				PhotoCenterLoginPage = null;
			}

			if (_authEventsSet)
			{
				ChooseAlbumPageVM.OnAuthLoginComplete -= LoginPage_OnAuthLoginComplete;
				_authEventsSet = false;
			}
		}
		
		/// <summary>
		/// A source not listed here leaves the Title unchanged.
		/// </summary>
		private void SetTitle()
		{
			switch (_repositorySource)
			{
				case RepositorySource.Device:
				{
					Title = Localization.Resx.AppResources.DevicePhotos;
					break;
				}
				case RepositorySource.Facebook:
				{
					Title = Localization.Resx.AppResources.Facebook;
					break;
				}
				case RepositorySource.GooglePhoto:
				{
					Title = Localization.Resx.AppResources.GooglePhotos;
					break;
				}
				case RepositorySource.AlrezaPhoto:
				{
					Title = Localization.Resx.AppResources.AlrezaPhotoCenter;
					break;
				}
			}
		}
	}
}
