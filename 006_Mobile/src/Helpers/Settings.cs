/*
 * Most properties here read and write app-wide configuration in the key-value store returned by
 * CrossSettings.Current; each getter falls back to a default when the key has never been written,
 * and each setter writes the key back. Some keys are private string fields and others are built
 * from ConfigKey values with ToString, so code elsewhere that writes under the same ConfigKey
 * string changes what these properties return. The two PhotoCenter credential properties use
 * Xamarin.Essentials SecureStorage instead of that store. Helper methods build on the stored
 * values: help URLs from a base address and a culture segment, cart quantity checks against
 * MaxItemQuantity, and comma-joined lists for visited products and web view hosts. Setting the
 * Facebook or Google Photos app ID also pushes the value into the matching auth service.
 */
using Bradetec.Libraries.Telemetry;
using Mobile.Services.Config;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Linq;

namespace Mobile.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Fallback for WebViewWhiteList. It is joined with commas only when no list is stored, so
        /// editing it affects only installs that have no stored value. The array is public and
        /// mutable, so changing its contents at runtime also changes that fallback.
        /// </summary>
        public static string[] DefaultWebViewWhiteList = new string[]
        {
            "azurewebsites.net",
            "retailer.example",
            "datacenters/inside/locations"
        };

        /// <summary>
        /// Sentinel returned by GetPhotoHelpUrl when no help base is configured. HasPhotoHelpUrl
        /// treats a stored PhotoHelpUrl equal to this value as absent, so storing it switches help
        /// links off.
        /// </summary>
        public const string AboutBlank = "about:blank";

        private const string AndroidAppCenterSecretKey = "android_appcenter_secret";
        /// <summary>
        /// Placeholder that AndroidAppCenterSecret returns until a value has been stored under
        /// AndroidAppCenterSecretKey.
        /// </summary>
        private static readonly string AndroidAppCenterSecretKeyDefault = "YOUR_APPCENTER_SECRET";

        private static ISettings AppSettings
        {
            get
            {
                // Returns CrossSettings.Current on every access instead of caching it, so every
                // property in this class works against the store the library currently exposes.
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// InstallId returns this value until an ID has been stored under InstallIdKey.
        /// </summary>
        private static readonly Guid InstallIdDefault = Guid.Empty;
        private static string InstallIdKey = "install_id";
        #region TemplateGuidedNavigation

        /// <summary>
        /// One store key per product type, each holding a bool flag for guided navigation.
        /// </summary>
        private static string PhotoBookGuidedNavigationKey = "PhotoBook";
        private static string PrintGuidedNavigationKey = "Print";
        private static string AcrylicGuidedNavigationKey = "Acrylic";
        private static string MetalPanelGuidedNavigationKey = "MetalPanel";
        private static string CanvasGuidedNavigationKey = "Canvas";
        private static string MugGuidedNavigationKey = "Mug";

        private static string UserHasBeenToCartKey = "HasBeenToCart";
        /// <summary>
        /// All guided navigation defaults are false, so on a fresh install every product flag and
        /// UserHasBeenToCart read as not yet set.
        /// </summary>
        private const bool PhotoBookGuidedNavigationKeyDefault = false;
        private const bool PrintGuidedNavigationKeyDefault = false;
        private const bool AcrylicGuidedNavigationKeyDefault = false;
        private const bool MetalPanelGuidedNavigationKeyDefault = false;
        private const bool CanvasGuidedNavigationKeyDefault = false;
        private const bool MugGuidedNavigationKeyDefault = false;
        private const bool UserHasBeenToCartKeyDefault = false;

        #endregion

        #region Whitelabel API

        /// <summary>
        /// Dev and prod base addresses are plain constants. Nothing in this class chooses between
        /// them.
        /// </summary>
        public const string WhitelabelApiCloudUrlDev = "https://wlapi.staging.example/api/";
        public const string WhitelabelApiCloudUrlProd = "https://wlapi-prod.example/api/";
        /// <summary>
        /// Placeholder that WhitelabelApiFucntionsKey returns until a real key has been stored.
        /// </summary>
        private static readonly string WhitelabelApiFunctionsKeyKeyDefault = "YOUR_FUNCTIONS_KEY";
        private static string WhitelabelApiFucntionsKeyKey = "whitelabel_api_functions_key";

        #endregion

        #region Oauth/Auth

        private static string FacebookAppIdKey = "facebook_client_id";
        /// <summary>
        /// FacebookAppId returns this default until the app ID is configured.
        /// </summary>
        private static readonly string FacebookAppIdKeyDefault = string.Empty;
        /// <summary>
        /// The redirect address and the scope list are constants, so stored settings cannot change
        /// them at runtime.
        /// </summary>
        public const string FacebookRedirectUrl = "https://www.facebook.com/connect/login_success.html";
        public const string FacebookScope = "public_profile,email,user_photos";

        private static string GooglePhotosAppIdKey = "googlephotos_client_id";
        private static readonly string GooglePhotosAppIdKeyDefault = string.Empty;

        private static string GooglePhotosRedirectUrlKey = "googlephotos_redirect_url";
        /// <summary>
        /// Placeholder redirect that GooglePhotosRedirectUrl returns until configuration stores the
        /// real one.
        /// </summary>
        private static readonly string GooglePhotosRedirectUrlKeyDefault = "com.googleusercontent.apps.YOUR-GOOGLE-CLIENT-ID:/oauth2redirect";

        /// <summary>
        /// Read-only Photos Library scope. Like the Facebook scope, it is a constant and is not
        /// stored.
        /// </summary>
        public const string GooglePhotosScope = "https://www.googleapis.com/auth/photoslibrary.readonly";

        #endregion

        #region Payment

        private static string PaymentUidUrlKey = "payment_uid_url";
        /// <summary>
        /// Each payment setting below pairs a store key with a default that its property returns
        /// until configuration writes a value.
        /// </summary>
        private static readonly string PaymentUidUrlKeyDefault = "https://paymentapi-dev.example/api/payment/token";

        private static string PaymentJalvibexHostedUrlKey = "payment_hosted_page_url";
        private static readonly string PaymentJalvibexHostedUrlKeyDefault = "https://paymentapi-dev.example/Template/HostedPage";

        private static string PaymentVendorKey = "payment_vendor";
        /// <summary>
        /// This private default, not the public PaymentVendorDefault, is what PaymentVendor falls
        /// back to. Changing only PaymentVendorDefault therefore does not change what PaymentVendor
        /// returns.
        /// </summary>
        private static readonly string PaymentVendorKeyDefault = "Chase";

        private static string PaymentVendorLoginScreenBaseUrlKey = "payment_vendor_url";
        private static readonly string PaymentVendorLoginScreenBaseUrlKeyDefault = "https://www.chasepaymentechhostedpay-var.com";


        private static string PaymentCompleteBaseUrlKey = "payment_completed_url";
        private static readonly string PaymentCompleteBaseUrlKeyDefault = "https://paymentapi-dev.example/Template/Return";

        #endregion

        #region PhotoCenter

        /// <summary>
        /// These two keys are used with SecureStorage, not AppSettings, so the values do not appear
        /// in the plain settings store.
        /// </summary>
        private static string PhotoCenterUsernameKey = "photocenter_user";
        private static string PhotoCenterPasswordKey = "photocenter_data";
        private static readonly string PhotoCenterUploadBlobStorageBaseUrlKey = "photo_center_upload_blob_base_key";
        /// <summary>
        /// PhotoCenterUploadBlobStorageBaseUrl falls back to this value. The container name below
        /// is a constant that stored settings cannot change.
        /// </summary>
        private const string PhotoCenterUploadBlobStorageBaseUrlDefault = "https://orders-dev.example";
        public const string PhotoCenterUploadBlobStorageContainer = "photocenterupload";

        #endregion

        #region Photo Help Url


        /// <summary>
        /// Relative help paths, used as defaults for the UrlHelpContent* properties. They start
        /// with '/' because GetPhotoHelpUrl joins base and suffix without adding a separator.
        /// </summary>
        public const string DefaultUrlHelpContentHelp = "/Home/Help";
        public const string DefaultUrlHelpContentTerms = "/Home/Term";
        public const string DefaultUrlHelpContentPrivacy = "/Home/Privacy";
        private static string PhotoHelpUrlKey = "photo_help_url";
        /// <summary>
        /// PhotoHelpUrl falls back to this base. HasPhotoHelpUrl decides whether help links are
        /// shown.
        /// </summary>
        private static readonly string PhotoHelpUrlKeyDefault = "https://content-dev.example";
        #endregion


        /// <summary>
        /// Maximum Qty for one product in cart
        /// </summary>
        public const int MaxItemQuantity = 9999;

        /// <summary>
        /// Default product catalogueid
        /// </summary>
        public const int DefaultProductCatalogueId = 9;

        /// <summary>
        /// Should a product and client side check be done when trying to upload the product
        /// </summary>
        public const bool ServerChecksWhileUpload = true;

        /// <summary>
        /// Default content catalogueid
        /// </summary>
        public const int DefaultContentCatalogueId = 0;

        /// <summary>
        /// Directory to save projects
        /// </summary>
        public const string SavedProjectsDirectory = "SavedProjects";

        /// <summary>
        /// Directory for font family cache
        /// </summary>
        public const string FontFamilyCacheDirectory = "Fonts";

        /// <summary>
        /// if only one option available, then should we
        /// skip the selection step
        /// </summary>
        public const bool SkipThemeSelectionIfOnlyOneOption = true;

        private static string POBoxRegexKey = "post_office_box_regex";
        /// <summary>
        /// Fallback pattern text for POBoxRegex. A stored pattern replaces it completely. Regex
        /// options and how matching is done are left to the callers.
        /// </summary>
        private const string POBoxRegexDefault = @"^\s*(.*((post|mail|fleet)[-.\s]*(off|office)[-.\s]*(box|bin)[-.\s]*)|.*((post|mail|fleet)[-.\s]*(off|office)[-.\s]*)|.*((post|mail|fleet)[-.\s]*(box|bin)[-.\s]*)|(box|bin)[-.\s]*|(post[-.\s]*o[-.\s]*b)|(p[-.\s]*o[-.\s]*b)|(f[-.\s]*p[-.\s]*o)|(a[-.\s]*p[-.\s]*o)|(c[-.\s]*f[-.\s]*p[-.\s]*o)|(fleet[-.\s]*post)|(army[-.\s]*post)|(army[-.\s]*p[-.\s]*o)|(fleet[-.\s]*p[-.\s]*o)|(fleet[-.\s]*m[-.\s]*o)|(canadian[-.\s]*forces[-.\s]*p[-.\s]*o)|(canadian[-.\s]*f[-.\s]*p[-.\s]*o))(#|n|num|number)?\s*\d*";

        /// <summary>
        /// Key for the comma-joined list of visited product types that the guided navigation list
        /// methods read and rewrite.
        /// </summary>
        private static string ProductsVisitedForGuidedNavigationKey = "products_visited_for_guided_navigation";

        /// <summary>
        /// Key for the image cache duration, stored in seconds. ProductImageCacheValidity converts
        /// it to a TimeSpan.
        /// </summary>
        private static string ProductImageCacheTimeKey = "product_image_cache_time";

        /// <summary>
        /// How long are product images (full size images, not cropped) cached on disk.
        /// </summary>
        public const int ProductImageCacheTimeDefault = 86400;

        /// <summary>
        /// Woocommerce call caches products for
        /// </summary>
        public const int ProductCacheTimeDefault = 3600;

        /// <summary>
        /// Time between doing checks to see if there are new query-able settings.
        /// </summary>
        public const int SettingsCacheTimeDefault = 1200;

        /// <summary>
        /// Used only as the fallback in CropWarningThreshold.
        /// </summary>
        public const double CropWarningThresholdDefault = 0.05f;

        public const bool IsOrderCancellationEnabledDefault = false;

        /// <summary>
        /// Public copy of the vendor default. PaymentVendor reads PaymentVendorKeyDefault instead.
        /// </summary>
        public const string PaymentVendorDefault = "Chase";

        public static bool HasPhotoHelpUrl()
        {
            // Returns false for null, empty or whitespace, and for the about:blank sentinel. Any
            // other stored string counts as a help URL, even one that is not a valid address. Each
            // check reads PhotoHelpUrl from the store again.
            if (string.IsNullOrWhiteSpace(PhotoHelpUrl)) return false;
            if (PhotoHelpUrl == AboutBlank) return false;
            return true;
        }

        /// <summary>
        /// Builds a help page address. With no usable base the result is about:blank. Otherwise,
        /// with base B and suffix "/Home/Help", the result is B/&lt;culture&gt;/Home/Help when
        /// UrlHelpIncludeCulture is true, and B/Home/Help when it is false.
        /// </summary>
        public static string GetPhotoHelpUrl(string suffix)
        {
            if (!HasPhotoHelpUrl())
            {
                return AboutBlank;
            }

            if (UrlHelpIncludeCulture)
            {
                // A slash is added only between the base and the culture segment. A base that ends
                // in '/' therefore produces a double slash, and the suffix has to supply its own
                // leading '/'.
                return $"{PhotoHelpUrl}/{App.MobileApp.GetCultureStringForUrl()}{suffix}";
            }
            return $"{PhotoHelpUrl}{suffix}";
        }


        public static bool IsQuantityGreaterThanZero(string value)
        {
            int intValue;
            // Adds the positive check to IsQuantityValid: "0" is valid but gives false here, and
            // "5" gives true.
            return IsQuantityValid(value, out intValue) && intValue > 0;
        }

        public static bool IsQuantityValid(string value)
        {
            int intValue;
            // Convenience overload that discards the parsed quantity.
            return IsQuantityValid(value, out intValue);
        }

        public static bool IsQuantityValid(string value, out int qty)
        {
            // qty starts at -1, so the whitespace early return hands back -1. If int.TryParse
            // fails it sets qty to 0. If the range check fails, qty keeps the parsed value, so
            // "10000" returns false with qty 10000.
            qty = -1;
            if (string.IsNullOrWhiteSpace(value)) return false;
            if (!int.TryParse(value, out qty)) return false;
            return IsQuantityValid(qty);
        }

        public static bool IsQuantityValid(int qty)
        {
            // Accepted range is 0 to MaxItemQuantity, with both ends included: 9999 passes and
            // 10000 fails.
            if (qty < 0) return false;
            if (qty > MaxItemQuantity) return false;
            return true;
        }

        /// <summary>
        /// Gets or Sets Android AppCenter Secret App Secret Key
        /// </summary>
        public static string AndroidAppCenterSecret
        {
            get
            {
                // GetValueOrDefault returns the stored value, or the supplied default when the key
                // has never been written. The default is not written back, so a changed default
                // still applies to installs that have never stored the key.
                return AppSettings.GetValueOrDefault(AndroidAppCenterSecretKey, AndroidAppCenterSecretKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(AndroidAppCenterSecretKey, value);
            }
        }

        public static int SettingsCacheTime
        {
            get
            {
                // The store key is whatever ConfigKey.SettingsCacheTime.ToString() returns.
                // Renaming that ConfigKey value therefore changes which stored entry is read.
                return AppSettings.GetValueOrDefault(ConfigKey.SettingsCacheTime.ToString(), SettingsCacheTimeDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.SettingsCacheTime.ToString(), value);
            }
        }

        public static int ProductCacheTime
        {
            get
            {
                // Same ConfigKey-based lookup as SettingsCacheTime. Falls back to
                // ProductCacheTimeDefault.
                return AppSettings.GetValueOrDefault(ConfigKey.ProductCacheTime.ToString(), ProductCacheTimeDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ProductCacheTime.ToString(), value);
            }
        }

        public static int ProductImageCacheTime
        {
            get
            {
                // Seconds, with a fallback of 86400. Uses a private string key rather than
                // ConfigKey.
                return AppSettings.GetValueOrDefault(ProductImageCacheTimeKey, ProductImageCacheTimeDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ProductImageCacheTimeKey, value);
            }
        }

        public static double CropWarningThreshold
        {
            get
            {
                // Falls back to CropWarningThresholdDefault when no threshold has been stored
                // under the ConfigKey name.
                return AppSettings.GetValueOrDefault(ConfigKey.CropWarningThreshold.ToString(), CropWarningThresholdDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.CropWarningThreshold.ToString(), value);
            }
        }

        public static TimeSpan ProductImageCacheValidity
        {
            get
            {
                // Treats ProductImageCacheTime as seconds: 86400 becomes one day and 3600 becomes
                // one hour. A negative stored value gives a negative TimeSpan.
                return new TimeSpan(0, 0, ProductImageCacheTime);
            }
        }

        /// <summary>
        /// Gets or Sets the WhitelabelApiFucntion Key
        /// </summary>
        public static string WhitelabelApiFucntionsKey
        {
            get
            {
                // Falls back to the placeholder key until configuration stores a value.
                return AppSettings.GetValueOrDefault(WhitelabelApiFucntionsKeyKey, WhitelabelApiFunctionsKeyKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(WhitelabelApiFucntionsKeyKey, value);
            }
        }

        public static string PhotoHelpUrl
        {
            get
            {
                // The value read here is what HasPhotoHelpUrl checks and what GetPhotoHelpUrl uses
                // as its base.
                return AppSettings.GetValueOrDefault(PhotoHelpUrlKey, PhotoHelpUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PhotoHelpUrlKey, value);
            }
        }

        /// <summary>
        /// Gets or Sets the GooglePhotos Redirect URL
        /// </summary>
        public static string GooglePhotosRedirectUrl
        {
            get
            {
                // Falls back to the placeholder redirect until a value is stored.
                return AppSettings.GetValueOrDefault(GooglePhotosRedirectUrlKey, GooglePhotosRedirectUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(GooglePhotosRedirectUrlKey, value);
            }
        }

        public static string POBoxRegex
        {
            get
            {
                // Returns the stored pattern, or the built-in default when none has been written.
                return AppSettings.GetValueOrDefault(POBoxRegexKey, POBoxRegexDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(POBoxRegexKey, value);
            }
        }

        public static string PaymentCompleteBaseUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault(PaymentCompleteBaseUrlKey, PaymentCompleteBaseUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PaymentCompleteBaseUrlKey, value);
            }
        }

        public static string PaymentVendor
        {
            get
            {
                // Falls back to PaymentVendorKeyDefault.
                return AppSettings.GetValueOrDefault(PaymentVendorKey, PaymentVendorKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PaymentVendorKey, value);
            }
        }

        /// <summary>
        /// The payment system's login screen base URL (for example, https://www.chasepaymentechhostedpay-var.com)
        /// </summary>
        public static string PaymentVendorLoginScreenBaseUrl
        {
            get
            {
                // Falls back to the built-in vendor login base until a value is stored.
                return AppSettings.GetValueOrDefault(PaymentVendorLoginScreenBaseUrlKey, PaymentVendorLoginScreenBaseUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PaymentVendorLoginScreenBaseUrlKey, value);
            }
        }

        /// <summary>
        /// Gets or Sets the PaymentJalvibexHostedUrl Base URL.  Used to request a HPP login screen from JalvibexPaymentApi
        /// </summary>
        public static string PaymentJalvibexHostedUrl
        {
            get
            {
                // Falls back to the built-in hosted page address until a value is stored.
                return AppSettings.GetValueOrDefault(PaymentJalvibexHostedUrlKey, PaymentJalvibexHostedUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PaymentJalvibexHostedUrlKey, value);
            }
        }

        public static string PaymentUidUrl
        {
            get
            {
                // Falls back to the built-in token address until a value is stored.
                return AppSettings.GetValueOrDefault(PaymentUidUrlKey, PaymentUidUrlKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PaymentUidUrlKey, value);
            }
        }

        /// <summary>
        /// Gets or Sets the Facebook App ID
        /// </summary>
        public static string FacebookAppId
        {
            get
            {
                return AppSettings.GetValueOrDefault(FacebookAppIdKey, FacebookAppIdKeyDefault);
            }
            set
            {
                // The auth service receives the new ID before it is persisted, so it switches
                // without re-reading settings. The getter never touches the service.
                App.FacebookAuthService.ProviderAppId = value;
                AppSettings.AddOrUpdateValue(FacebookAppIdKey, value);
            }
        }

        /// <summary>
        /// Gets or Sets the GooglePhotos App ID
        /// </summary>
        public static string GooglePhotosAppId
        {
            get
            {
                return AppSettings.GetValueOrDefault(GooglePhotosAppIdKey, GooglePhotosAppIdKeyDefault);
            }
            set
            {
                // Same order as FacebookAppId: update the running auth service, then persist the
                // ID.
                App.GooglePhotoAuthService.ProviderAppId = value;
                AppSettings.AddOrUpdateValue(GooglePhotosAppIdKey, value);
            }
        }

        #region TemplateGuidedNavigation

        public static bool PhotoBookGuidedNavigation
        {
            get
            {
                // Each guided navigation flag below reads its own key and falls back to false.
                return AppSettings.GetValueOrDefault(PhotoBookGuidedNavigationKey, PhotoBookGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PhotoBookGuidedNavigationKey, value);
            }
        }

        public static bool PrintGuidedNavigation
        {
            get
            {
                return AppSettings.GetValueOrDefault(PrintGuidedNavigationKey, PrintGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PrintGuidedNavigationKey, value);
            }
        }

        public static bool AcrylicGuidedNavigation
        {
            get
            {
                return AppSettings.GetValueOrDefault(AcrylicGuidedNavigationKey, AcrylicGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(AcrylicGuidedNavigationKey, value);
            }
        }

        public static bool MetalPanelGuidedNavigation
        {
            get
            {
                return AppSettings.GetValueOrDefault(MetalPanelGuidedNavigationKey, MetalPanelGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(MetalPanelGuidedNavigationKey, value);
            }
        }

        public static bool CanvasGuidedNavigation
        {
            get
            {
                return AppSettings.GetValueOrDefault(CanvasGuidedNavigationKey, CanvasGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(CanvasGuidedNavigationKey, value);
            }
        }

        public static bool MugGuidedNavigation
        {
            get
            {
                return AppSettings.GetValueOrDefault(MugGuidedNavigationKey, MugGuidedNavigationKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(MugGuidedNavigationKey, value);
            }
        }

        public static bool UserHasBeenToCart
        {
            get
            {
                // Falls back to false until something stores that the cart has been visited.
                return AppSettings.GetValueOrDefault(UserHasBeenToCartKey, UserHasBeenToCartKeyDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(UserHasBeenToCartKey, value);
            }
        }

        public static void SetGuidedNavigationKey()
        {
        }

        #endregion

        public static string PhotoCenterUsername
        {
            get
            {

                // Blocks the calling thread on SecureStorage.GetAsync through Result until the
                // platform secure store answers, then returns what it gives back.
                var task = Xamarin.Essentials.SecureStorage.GetAsync(PhotoCenterUsernameKey);
                var userName = task.Result;
                return userName;
            }
            set
            {
                // The write is queued on the thread pool and the setter returns without waiting
                // for it. A get straight after a set can still see the earlier value, and errors
                // from SetAsync do not reach the caller.
                System.Threading.Tasks.Task.Run(async () =>
                {
                    await Xamarin.Essentials.SecureStorage.SetAsync(PhotoCenterUsernameKey, value);
                });
            }
        }

        public static string PhotoCenterPassword
        {
            get
            {
                // Blocking read with the same behaviour as PhotoCenterUsername, using the password
                // key.
                var task = Xamarin.Essentials.SecureStorage.GetAsync(PhotoCenterPasswordKey);
                var pass = task.Result;
                return pass;
            }
            set
            {
                // Queued write with no waiting, as in the PhotoCenterUsername setter.
                System.Threading.Tasks.Task.Run(async () =>
                {
                    await Xamarin.Essentials.SecureStorage.SetAsync(PhotoCenterPasswordKey, value);
                });
            }
        }

        public static string PhotoCenterUploadBlobStorageBaseUrl
        {
            get
            {
                // Falls back to PhotoCenterUploadBlobStorageBaseUrlDefault.
                return AppSettings.GetValueOrDefault(PhotoCenterUploadBlobStorageBaseUrlKey, PhotoCenterUploadBlobStorageBaseUrlDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(PhotoCenterUploadBlobStorageBaseUrlKey, value);
            }
        }

        public static Guid InstallId
        {
            get
            {
                // Uses the store's Guid overload and returns InstallIdDefault until an ID has been
                // written.
                return AppSettings.GetValueOrDefault(InstallIdKey, InstallIdDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(InstallIdKey, value);
            }
        }

        public static bool ServicesPromoEngine
        {
            get
            {
                // Feature flags keyed by ConfigKey names, with inline defaults: PromoEngine,
                // ShipToHome and Payment default to false, while ShipToStore and ServicesDfc
                // default to true.
                return AppSettings.GetValueOrDefault(ConfigKey.ServicesPromoEngine.ToString(), false);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ServicesPromoEngine.ToString(), value);
            }
        }

        public static bool ServicesShipToHome
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ServicesShipToHome.ToString(), false);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ServicesShipToHome.ToString(), value);
            }
        }

        public static bool ServicesShipToStore
        {
            get
            {
                // Defaults to true, unlike ServicesShipToHome.
                return AppSettings.GetValueOrDefault(ConfigKey.ServicesShipToStore.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ServicesShipToStore.ToString(), value);
            }
        }

        public static bool ServicesPayment
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ServicesPayment.ToString(), false);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ServicesPayment.ToString(), value);
            }
        }

        public static bool ServicesDfc
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ServicesDfc.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ServicesDfc.ToString(), value);
            }
        }

        public static bool ImageProviderFacebook
        {
            get
            {
                // Image provider and uploader flags all default to true, so they are on until
                // configuration turns them off.
                return AppSettings.GetValueOrDefault(ConfigKey.ImageProviderFacebook.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ImageProviderFacebook.ToString(), value);
            }
        }

        public static bool ImageProviderGoogle
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ImageProviderGoogle.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ImageProviderGoogle.ToString(), value);
            }
        }

        public static bool ImageProviderPhotoCenter
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ImageProviderPhotoCenter.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ImageProviderPhotoCenter.ToString(), value);
            }
        }

        public static bool ImageUploaderPhotoCenter
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.ImageUploaderPhotoCenter.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ImageUploaderPhotoCenter.ToString(), value);
            }
        }

        public static int CatalogueId
        {
            get
            {
                // Falls back to DefaultProductCatalogueId, which is 9.
                return AppSettings.GetValueOrDefault(ConfigKey.CatalogueId.ToString(), DefaultProductCatalogueId);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.CatalogueId.ToString(), value);
            }
        }

        public static int ContentCatalogueId
        {
            get
            {
                // Falls back to DefaultContentCatalogueId, which is 0.
                return AppSettings.GetValueOrDefault(ConfigKey.ContentCatalogueId.ToString(), DefaultContentCatalogueId);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.ContentCatalogueId.ToString(), value);
            }
        }

        /// <summary>
        /// Returns the saved settings for products visited (for guided nav)
        /// </summary>
        public static string[] GetProductsVisitedForGuidedNavigationList
        {
            get
            {
                // Reads the comma-joined list. Null, empty or whitespace gives an empty array.
                // Otherwise it splits on ',' without trimming, so "Mug,Canvas" gives two entries
                // while "Mug, Canvas" gives "Mug" and " Canvas".
                var settings = AppSettings.GetValueOrDefault(ProductsVisitedForGuidedNavigationKey, string.Empty);

                if (string.IsNullOrWhiteSpace(settings))
                {
                    return new string[0];
                }

                return settings.Split(',');
            }
        }

        /// <summary>
        /// Returns true if the product was visited (including this visit)
        /// </summary>
        /// <param name="productType">Product Type</param>
        /// <returns></returns>
        public static bool IsProductInGuidedNavigationList(string productType)
        {
            var list = GetProductsVisitedForGuidedNavigationList;

            // LINQ Contains on strings uses the default, case-sensitive comparison, so "mug" is
            // not found when "Mug" was stored.
            return list.Contains(productType);
        }

        /// <summary>
        /// Adds to the 'has visited' product list.
        /// </summary>
        /// <param name="productType"></param>
        public static void AddProductToGuidedNavigationList(string productType)
        {
            // Read, append, join and store. There is no duplicate check, so adding "Mug" twice
            // stores "Mug,Mug". A productType that contains a comma is read back as separate
            // entries.
            var list = GetProductsVisitedForGuidedNavigationList.ToList();

            list.Add(productType);

            var strValue = string.Join(",", list.ToArray());

            AppSettings.AddOrUpdateValue(ProductsVisitedForGuidedNavigationKey, strValue);
        }

        public static bool IsOrderCancellationEnabled
        {
            get
            {
                // Falls back to IsOrderCancellationEnabledDefault, which is off.
                return AppSettings.GetValueOrDefault(ConfigKey.IsOrderCancellationEnabled.ToString(), IsOrderCancellationEnabledDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.IsOrderCancellationEnabled.ToString(), value);
            }
        }

        public static string StorePhoneNumberForOrderCancellation
        {
            get
            {
                // Returns the literal text "N/A" when no phone number has been stored.
                return AppSettings.GetValueOrDefault(ConfigKey.StorePhoneNumberForOrderCancellation.ToString(), "N/A");
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.StorePhoneNumberForOrderCancellation.ToString(), value);
            }
        }

        public static string UrlHelpContentHelp
        {
            get
            {
                // The three help content paths fall back to the matching Default* constants and
                // are keyed by ConfigKey names.
                return AppSettings.GetValueOrDefault(ConfigKey.UrlHelpContentHelp.ToString(), DefaultUrlHelpContentHelp);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.UrlHelpContentHelp.ToString(), value);
            }
        }

        public static string UrlHelpContentTerms
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.UrlHelpContentTerms.ToString(), DefaultUrlHelpContentTerms);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.UrlHelpContentTerms.ToString(), value);
            }
        }

        public static string UrlHelpContentPrivacy
        {
            get
            {
                return AppSettings.GetValueOrDefault(ConfigKey.UrlHelpContentPrivacy.ToString(), DefaultUrlHelpContentPrivacy);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.UrlHelpContentPrivacy.ToString(), value);
            }
        }

        public static bool UrlHelpIncludeCulture
        {
            get
            {
                // Defaults to true. GetPhotoHelpUrl reads it to decide whether to insert the
                // culture segment.
                return AppSettings.GetValueOrDefault(ConfigKey.UrlHelpIncludeCulture.ToString(), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(ConfigKey.UrlHelpIncludeCulture.ToString(), value);
            }
        }

        public static string[] WebViewWhiteList
        {
            get
            {
                // Stored as one comma-joined string. With nothing stored, the three defaults are
                // joined and split back into three entries. A stored empty string gives a
                // one-element array holding "", unlike the visited products list, which returns an
                // empty array.
                return AppSettings.GetValueOrDefault(ConfigKey.WebViewWhiteList.ToString(), string.Join(",", DefaultWebViewWhiteList)).Split(',');
            }
            set
            {
                // Joins the hosts with commas, so a host containing a comma is split into two on
                // the next read. string.Join throws ArgumentNullException if given a null array.
                AppSettings.AddOrUpdateValue(ConfigKey.WebViewWhiteList.ToString(), string.Join(",", value));
            }
        }
    }
}
