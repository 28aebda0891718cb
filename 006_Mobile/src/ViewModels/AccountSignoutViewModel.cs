/*
 * Builds the list of sign-out choices for linked photo sources and carries out the one the user
 * picks. The constructor creates one entry per source and keeps a reference to each in its own
 * property. It then removes the entries whose inherited signed-in flag is false, and removes the
 * all-accounts entry when SignedInCount is 1 or less. HandleSignOut matches the tapped entry by
 * reference against those properties and runs the matching sign-out. It then shows a localized
 * result alert and raises the inherited sign-outs-complete trigger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Extensions;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Services.Tenant;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    class AccountSignoutViewModel : SettingsBaseViewModel
    {
        /// <summary>
        /// Bound list of choices; after construction it holds only the entries still offered, while
        /// the four properties below keep references to every entry, removed or not.
        /// </summary>
        public List<ImageSourceItem> ImageSources { get; set; }
        public ImageSourceItem FacebookImageSource { get; set; }
        public ImageSourceItem GoogleImageSource { get; set; }
        public ImageSourceItem PhotocenterImageSource { get; set; }
        public ImageSourceItem AllAccountsImageSource { get; set; }

        /// <summary>
        /// Result of the most recent sign-out run by HandleSignOut; when the selected item matches
        /// none of the four entries it keeps its previous value.
        /// </summary>
        public bool SignOutSuccessful { get; set; }

        public AccountSignoutViewModel()
        {
         
            ImageSources = new List<ImageSourceItem>()
            {
                new ImageSourceItem()
                {
                    // The all-accounts entry gets no RepositorySource, which is why it is looked
                    // up by its localized name instead of by source.
                    Name = Localization.Resx.AppResources.AllAccounts,
                    Description = "Alreza source",
                    Thumbnail = "icon_all_photos_highlighted.xml"
                },
                new ImageSourceItem()
                {
                    Name = PhotoCenterImageSourceName,
                    Description = "Alreza source",
                    Thumbnail = "costcologo.png",
                    RepositorySource = RepositorySource.AlrezaPhoto
                },
                new ImageSourceItem()
                {
                    Name = Localization.Resx.AppResources.Facebook,
                    Description = "Facebook source",
                    Thumbnail = "facebooklogo.png",
                    RepositorySource = RepositorySource.Facebook
                },
                new ImageSourceItem()
                {
                    Name = Localization.Resx.AppResources.GooglePhotos,
                    Description = "Google Photos source",
                    Thumbnail = "googlephotoslogo.png",
                    RepositorySource = RepositorySource.GooglePhoto
                }
            };

            // These lookups must run before SignoutOptionsSetup removes entries; the properties
            // keep the references HandleSignOut compares against even after an entry has left the
            // list.
            FacebookImageSource = ImageSources.Find(fb => fb.RepositorySource == RepositorySource.Facebook);
            GoogleImageSource = ImageSources.Find(gp => gp.RepositorySource == RepositorySource.GooglePhoto);
            PhotocenterImageSource = ImageSources.Find(pc => pc.RepositorySource == RepositorySource.AlrezaPhoto);
            AllAccountsImageSource = ImageSources.Find(all => all.Name == Localization.Resx.AppResources.AllAccounts);

            // Filtering happens once here, so the list reflects the sign-in flags as they were
            // when the view model was created.
            SignoutOptionsSetup();

            GoBackToAccountInfoCommand = new Command(async () => await GoToAccountInformation());
        }

        /// <summary>
        /// Mirefen gets the "Centre" spelling. Every other retailer code, including unlisted ones,
        /// falls through to "Center".
        /// </summary>
        string PhotoCenterImageSourceName
        {
            get
            {
                string name = string.Empty;

                switch (App.TenantContext.Code)
                {
                    case RetailerCode.Mirefen:
                        name = Localization.Resx.AppResources.AlrezaPhotoCentre;
                        break;
                    case RetailerCode.Weldenia:
                    default:
                        name = Localization.Resx.AppResources.AlrezaPhotoCenter;
                        break;
                }
                return name;
            }
        }

        /// <summary>
        /// Each step removes at most one entry; List.Remove simply returns false when the item is
        /// already absent.
        /// </summary>
        void SignoutOptionsSetup()
        {
            FacebookSignOutSetup();
            GoogleSignOutSetup();
            PhotoCenterSignoutSetup();
            AllAccountsSignoutSetup();
        }

        void FacebookSignOutSetup()
        {
            if (!FacebookSignedIn)
            {
                ImageSources.Remove(FacebookImageSource);
            }
        }

        void GoogleSignOutSetup()
        {
            if (!GooglePhotosSignedIn)
            {
                ImageSources.Remove(GoogleImageSource);
            }
        }

        void PhotoCenterSignoutSetup()
        {
            if (!PhotoCenterSignedIn)
            {
                ImageSources.Remove(PhotocenterImageSource);
            }
        }

        void AllAccountsSignoutSetup()
        {
            // With a SignedInCount of 0 or 1 the combined choice is dropped and only the
            // individual entries remain.
            if (SignedInCount <= 1)
            {
                ImageSources.Remove(AllAccountsImageSource);
            }
        }

        /// <summary>
        /// Matching is by reference, so only the exact objects created in the constructor trigger a
        /// sign-out; any other item leaves message empty and skips the alert. SigningOut stays true
        /// for the whole operation and is cleared before the completion trigger fires.
        /// </summary>
        public async Task HandleSignOut(ImageSourceItem selectedImageSource)
        {
            string message = string.Empty;
            SigningOut = true;

            if (selectedImageSource == FacebookImageSource)
            {
                SignOutSuccessful = await SignoutOfFacebook();

                if (SignOutSuccessful)
                {
                    message = Localization.Resx.AppResources.FacebookSignoutSuccess;
                }
                else
                {
                    message = Localization.Resx.AppResources.FacebookSignoutFailure;
                }
            }
            else if (selectedImageSource == GoogleImageSource)
            {
                SignOutSuccessful = await SignoutOfGooglePhotos();

                if (SignOutSuccessful)
                {
                    message = Localization.Resx.AppResources.GoogleSignoutSuccess;
                }
                else
                {
                    message = Localization.Resx.AppResources.GoogleSignoutFailure;
                }
            }
            else if (selectedImageSource == PhotocenterImageSource)
            {
                SignOutSuccessful = await SignoutOfPhotoCenter();

                if (SignOutSuccessful)
                {
                    message = Localization.Resx.AppResources.PhotoCenterSignoutSuccess;
                }
                else
                {
                    message = Localization.Resx.AppResources.PhotoCenterSignoutFailure;
                }
            }
            else if (selectedImageSource == AllAccountsImageSource)
            {
                SignOutSuccessful = await SignoutOfAllAccounts();

                if (SignOutSuccessful)
                {
                    message = Localization.Resx.AppResources.AllAccountsSignoutSuccess;
                }
                else
                {
                    message = Localization.Resx.AppResources.AllAccountsSignoutFailure;
                }
            }

            // The message is empty only when the selection matched none of the four entries.
            if (!string.IsNullOrWhiteSpace(message))
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Localization.Resx.AppResources.SignOut, message, Localization.Resx.AppResources.OK);
            }
            SigningOut = false;
            TriggerOnSignOutsComplete();
        }

        /// <summary>
        /// An already signed-out source counts as success without touching its token, so the
        /// all-accounts path does not report failure for a source that was never linked.
        /// </summary>
        private async Task<bool> SignoutOfFacebook()
        {
            if (!FacebookSignedIn)
                return true;

            var successful = await App.CloudProvider.GetProvider(RepositorySource.Facebook).DeleteRepoToken();
            // The flag is cleared only when the token delete succeeded; on failure the source
            // stays marked as signed in.
            FacebookSignedIn = !successful;

            return successful;
        }

        private async Task<bool> SignoutOfGooglePhotos()
        {
            if (!GooglePhotosSignedIn)
                return true;

            var successful = await App.CloudProvider.GetProvider(RepositorySource.GooglePhoto).DeleteRepoToken();
            GooglePhotosSignedIn = !successful;

            return successful;
        }

        private async Task<bool> SignoutOfPhotoCenter()
        {
            if (!PhotoCenterSignedIn)
                return true;

            var successful = await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).DeleteRepoToken();
            PhotoCenterSignedIn = !successful;

            // After a successful sign-out the stored username and password are blanked and the
            // provider's credentials reset. Upload-related pages are then taken off the main
            // navigation stack, so back navigation cannot return into an upload flow.
            if (successful)
            {
                Settings.PhotoCenterUsername = string.Empty;
                Settings.PhotoCenterPassword = string.Empty;

                App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).ResetCredentials();

                // The matches are copied into their own list first, so RemovePage never changes
                // the stack while the query is still enumerating it.
                List<Page> restrictedPages = new List<Page>();
                restrictedPages.AddRange(App.MainNavgation.NavigationStack.Where(x =>
                                                                                 x is UploadPage ||
                                                                                 x is UploadSelectAlbumPage ||
                                                                                 (x is ChoosePhotoPage && (x as ChoosePhotoPage).ChoosePhotoAction == ChoosePhotoActions.UploadToPhotoCenter) ||
                                                                                 (x is ChooseAlbumPage && (x as ChooseAlbumPage).ChoosePhotoAction == ChoosePhotoActions.UploadToPhotoCenter)
                                                                                )
                                                        );

                foreach (Page page in restrictedPages)
                {
                    App.MainNavgation.RemovePage(page);
                }
            }

            return successful;
        }

        /// <summary>
        /// The compound assignment always evaluates its right side, so all three sign-outs run in
        /// order even after a failure, and the result is true only if every one succeeded. Example:
        /// Facebook fails, Google and the photo center succeed, giving false, yet Google and the
        /// photo center end up signed out.
        /// </summary>
        private async Task<bool> SignoutOfAllAccounts()
        {
            bool successful = await SignoutOfFacebook();
            successful &= await SignoutOfGooglePhotos();
            successful &= await SignoutOfPhotoCenter();

            return successful;
        }

        public ICommand GoBackToAccountInfoCommand { get; protected set; }

        /// <summary>
        /// Pops one page from the inherited Navigation, returning to the page that opened this
        /// screen.
        /// </summary>
        private async Task GoToAccountInformation()
        {
            await Navigation.PopAsync();
        }
    }
}
