/*
 * Holds the sign-in state of three cloud photo sources in static fields shared by every settings
 * view model. CheckCloudSourceSignIns queries each provider in turn, only when that provider is
 * enabled in settings, and then clears CheckSignIns. CloudSourcesSignedIn and SignedInCount are
 * both derived from the same flags. Sign-out completion is announced through a static event, so
 * every subscriber hears it no matter which instance raises it.
 */
namespace Mobile.ViewModels
{
    using System.Threading.Tasks;
    using Bradetec.Libraries.Common.Models;
    using SimpleInjector;

    public delegate void SignOutsComplete();

    public class SettingsBaseViewModel : BaseViewModel
    {
        #region Public Events

        public static event SignOutsComplete OnSignOutsComplete;

        #endregion

        #region Private Members

        /// <summary>
        /// Cleared once CheckCloudSourceSignIns completes all three checks.
        /// </summary>
        public static bool CheckSignIns = true;
        protected static bool FacebookSignedIn = false;
        protected static bool GooglePhotosSignedIn = false;
        protected static bool PhotoCenterSignedIn = false;
        public static bool SigningOut = false;

        #endregion

        #region Public Properties

        public bool CloudSourcesSignedIn
        {
            get
            {
                return FacebookSignedIn || GooglePhotosSignedIn || PhotoCenterSignedIn;
            }
        }

        /// <summary>
        /// Counts the set flags, giving a value from 0 to 3.
        /// </summary>
        protected int SignedInCount
        {
            get
            {
                int count = 0;

                if (FacebookSignedIn)
                {
                    count++;
                }

                if (GooglePhotosSignedIn)
                {
                    count++;
                }

                if (PhotoCenterSignedIn)
                {
                    count++;
                }

                return count;
            }
        }

        #endregion

        #region Public Methods

        public async Task CheckCloudSourceSignIns()
        {
            // The checks run one after another, so an exception from one provider skips the
            // remaining checks and leaves CheckSignIns set.
            await CheckFacebookSignIn();
            await CheckGooglePhotosSignIn();
            await CheckPhotoCenterSignIn();

            CheckSignIns = false;
        }

        public void TriggerOnSignOutsComplete()
        {
            // The null-conditional invoke means raising the event with no subscribers does
            // nothing.
            OnSignOutsComplete?.Invoke();
        }

        #endregion

        #region Private Methods

        private async Task CheckFacebookSignIn()
        {
            // Reset first, so a provider disabled in settings reads as signed out rather than
            // keeping an earlier value.
            FacebookSignedIn = false;

            if (Mobile.Helpers.Settings.ImageProviderFacebook)
            {
                FacebookSignedIn = await App.CloudProvider.GetProvider(RepositorySource.Facebook).HasRepoToken();
            }
        }

        private async Task CheckGooglePhotosSignIn()
        {
            GooglePhotosSignedIn = false;

            if (Mobile.Helpers.Settings.ImageProviderGoogle)
            {
                GooglePhotosSignedIn = await App.CloudProvider.GetProvider(RepositorySource.GooglePhoto).HasRepoToken();
            }
        }

        private async Task CheckPhotoCenterSignIn()
        {
            PhotoCenterSignedIn = false;

            if (Mobile.Helpers.Settings.ImageProviderPhotoCenter)
            {
                PhotoCenterSignedIn = await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).HasRepoToken();
            }
        }

        #endregion
    }
}
