/*
 * Boots and holds the shared state of a Xamarin.Forms app. The constructor registers services in a
 * SimpleInjector container and shows a splash page. InitApp then sets culture, environment and
 * tenant, pulls settings and products from the service API, starts App Center, resolves an install
 * id, wires cloud album repositories and swaps in the menu-driven main page. Most state lives in
 * static fields that later code reads directly, so InitApp must finish before navigation, API
 * detail or client detail helpers are used. RefreshData can be called again later and only hits
 * the API once each cache time has passed.
 */
using SimpleInjector;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Caching.Caches;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Account;
using Mobile.Services.Auth;
using Mobile.Services.Cart;
using Mobile.Services.Config;
using Mobile.Services.Content;
using Mobile.Services.FontFamily;
using Mobile.Services.Order;
using Mobile.Services.Product;
using Mobile.Services.Project;
using Mobile.Services.Shipping;
using Mobile.Services.Tenant;
using Mobile.Views;
using Mobile.WorkerThreads;
using Mobile.Interfaces;
using Xamarin.Forms;

namespace Mobile
{
    public partial class App : Application
    {
        #region Fields
        // Container for classes that use dependency injection...
        public static Container Container = new Container();

        /// <summary>
        /// Runs on its own thread, which InitApp starts and Dispose aborts.
        /// </summary>
        public static ThumbnailRenderThread ThumbnailRenderThread = new ThumbnailRenderThread();

        /// <summary>
        /// Starts with an empty album list.
        /// </summary>
        public static DeviceAlbumRepository DeviceAlbumRepository = new DeviceAlbumRepository(new List<Album>());
        /// <summary>
        /// The setter is private, so the rest of the app shares this one provider;
        /// SetupAlbumRepositories fills it and hands it to Media.
        /// </summary>
        public static WhiteLabelCloudAlbumRepositoryProvider CloudProvider { get; private set; } = new WhiteLabelCloudAlbumRepositoryProvider();

        // static Authentication Service for External Cloud Album Service Login access
        public static FacebookAuthService FacebookAuthService = new FacebookAuthService();
        public static GooglePhotoAuthService GooglePhotoAuthService = new GooglePhotoAuthService();

        public static bool WasCreated = false;
        /// <summary>
        /// Guid.Empty marks an id not yet resolved; ConfigureInstallId and GetInstallId both test
        /// for it.
        /// </summary>
        public static Guid InstallId = Guid.Empty;
        
        /// <summary>
        /// Set by InitApp to the detail NavigationPage's navigation, and used by PopToPage; it is
        /// null until then.
        /// </summary>
        public static INavigation MainNavgation;
        public static List<MobilePrint> WorkingMobilePrints = new List<MobilePrint>();

        /// <summary>
        /// Replaced as a whole by SetTenantContext; RefreshData, GetApiDetails and the client
        /// detail properties dereference it, so it must be set first.
        /// </summary>
        public static ITenantContext TenantContext;

        /// <summary>
        /// Not assigned here; code that needs telemetry resolves ITelemetryService from Container
        /// instead.
        /// </summary>
        public static ITelemetryService TelemetryService;

        /// <summary>
        /// Both are built once in InitApp after the main page exists and stay null before that.
        /// </summary>
        public static CartLandingPage CartLandingPage = null;
        public static MultiSurfaceProductBuilder MultiSurfaceProductBuilder = null;

        public static TemplateImage MultSurfaceProductTemplateImageForLowResChecking;

        private static Thread _thumbnailRenderThread;
        /// <summary>
        /// Null until the first successful settings sync; a null value makes
        /// ShouldRefreshSettingsData return true.
        /// </summary>
        private DateTime? _lastSettingUpdate;
        /// <summary>
        /// Null until the first successful product sync; same rule as above for products.
        /// </summary>
        private DateTime? _lastProductUpdate;
        #endregion

        #region Properties

        /// <summary>
        /// Set at the start of InitApp, not in the constructor.
        /// </summary>
        public static App MobileApp { get; set; }
        public static int numberOfTaps { get; set; }
        public static CultureInfo CultureInfo { get; set; }
        public static ServiceEnvironment Environment { get; set; }
        public static MasterDetailPage MasterDetail { get; private set; }
        public static Bradetec.Libraries.Common.Models.Product.Product WorkingProduct { get; set; }
        /// <summary>
        /// Throws if WorkingProduct has not been set, since Type is read from it without a check.
        /// </summary>
        public static bool IsWorkingProductType(string type)
        {
            return WorkingProduct.Type.IsType(type);
        }

        public Platform OS { get; set; }
        public string Region { get; set; }
        public bool Staging { get; set; }

        /// <summary>
        /// For version "2.1" and build "45" this gives "2.1.45"; VersionFriendly gives "2.1 (45)".
        /// ClientDetails sends the semantic form.
        /// </summary>
        public static string VersionSemantic
        {
            get { return CurrentVersion + "." + CurrentBuild; }
        }
        public static string VersionFriendly
        {
            get { return CurrentVersion + " (" + CurrentBuild + ")"; }
        }

        public static string CurrentVersion
        {
            get { return Xamarin.Essentials.VersionTracking.CurrentVersion; }
        }

        public static string CurrentBuild
        {
            get { return Xamarin.Essentials.VersionTracking.CurrentBuild; }
        }
        #endregion

        /// <summary>
        /// Stores platform, region and staging flag for InitApp, builds the DI container, and shows
        /// a splash page. The real main page comes only after InitApp is awaited.
        /// </summary>
        public App(Platform platform, string region, bool staging)
        {
            InitializeComponent();

            // Store environment variables
            OS = platform;
            Region = region;
            Staging = staging;

            // Locator. We need to register our INativePages with our Dependency Service
            LogTime register_logtime = new LogTime("Timings:App::RegisterINativePages");
            // Registering INativePages here lets later DependencyService.Get calls resolve it.
            DependencyService.Register<INativePages>();

            // Dependency Injection
            LogTime dependency_logtime = new LogTime("Timings:App::SetupDepedencyContainer");
            SetupDependencyContainer();

            // Setup our application
            LogTime pagesetup_logtime = new LogTime("Timings:App::PageSetup");
            MainPage = new SplashPage();
        }

        /// <summary>
        /// The order matters. The tenant context must exist before RefreshData reads
        /// TenantContext.Products. RefreshData must come before AppCenter.Start, because the
        /// settings sync fills the App Center secret. ConfigureInstallId must come before
        /// SetupAlbumRepositories, which passes InstallId to each repository. The splashText label
        /// is not used here. It returns true once every step has finished.
        /// </summary>
        public async Task<bool> InitApp(Label splashText)
        {
            MobileApp = this;
            LogTime init_logtime = new LogTime("Timings:App::InitializeComponent");
            LogTime flow_list_view_logtime = new LogTime("Timings:App::FlowListViewInit");
            DLToolkit.Forms.Controls.FlowListView.Init();

            // Sets the device locale first, so GetCurrentCultureInfo below reads the culture just
            // applied.
            SetCulture();

            // Only the Staging flag chooses the environment; any other value gives Production.
            Environment = Staging ? ServiceEnvironment.Staging : ServiceEnvironment.Production;
            //Note: purely for ui related no string, localilzation will not be override
            CultureInfo = GetCurrentCultureInfo();

            // The region string from the platform becomes the retailer code for the tenant
            // context.
            var retailerCode = TenantHelper.StringToRetailerCode(Region);
            SetTenantContext(retailerCode, CultureInfo);

            await RefreshData();

            AppCenter.Start("android=" + Settings.AndroidAppCenterSecret, typeof(Analytics), typeof(Crashes));

            await ConfigureInstallId();

            SetupAlbumRepositories(Environment);

            // Main App Navigation - Menu (master page/hamburger)
            LogTime page_setup_logtime = new LogTime("Timings:App::PageSetup");
            // The detail side is a NavigationPage, so its Navigation stack is what PopToPage later
            // walks.
            var md = new MasterDetailPage
            {

                Master = new MenuPage(),
                Detail = new NavigationPage(new AppLandingPage())
            };

            MainPage = md;
            MasterDetail = md;
            MainNavgation = md.Detail.Navigation;

            CartLandingPage = new CartLandingPage();
            MultiSurfaceProductBuilder = new MultiSurfaceProductBuilder();

            // Start UI Thread
            _thumbnailRenderThread = new Thread(ThumbnailRenderThread.InstanceMethod);
            // Started last, so the thumbnail thread sees the pages and repositories built above.
            _thumbnailRenderThread.Start();

            return true;
        }

        /// <summary>
        /// Settings are checked and synced first, because SyncApiConfig updates the product cache
        /// times and the catalogue id that the product check and sync then use.
        /// </summary>
        public async Task RefreshData()
        {
            if (ShouldRefreshSettingsData())
            {
                await RefreshSettingsData();
            }
            if (ShouldRefreshProductsData())
            {
                await RefreshProductsData();
            }
        }


        /// <summary>
        /// If no sync has happened yet, the elapsed time is TimeSpan.MaxValue and it returns true.
        /// SettingsCacheTime is in seconds, so with 3600 and a sync 1800 seconds ago it returns
        /// false.
        /// </summary>
        private bool ShouldRefreshSettingsData()
        {
            var timeSinceSettingsRefreshed = _lastSettingUpdate.HasValue
                ? DateTime.UtcNow - _lastSettingUpdate.Value : TimeSpan.MaxValue;
            var delaySinceSettingsRefreshed = new TimeSpan(0, 0, Settings.SettingsCacheTime);
            return timeSinceSettingsRefreshed > delaySinceSettingsRefreshed;
        }

        public async Task RefreshSettingsData()
        {
            LogTime settings_api_logtime = new LogTime("Timings:App::SettingsAPI");
            await SyncApiConfig();
        }

        /// <summary>
        /// Missing products always force a refresh. This also happens after SetTenantContext
        /// replaces the context. Otherwise the shorter of the product and product image cache times
        /// is used: with 7200 and 3600, a refresh happens once more than 3600 seconds have passed.
        /// </summary>
        private bool ShouldRefreshProductsData()
        {
            // if no products were present, products should be updated
            if (TenantContext.Products == null) { return true; }

            // Check to see if enough time has passed since the last get
            var timeSinceProductsRefreshed = _lastProductUpdate.HasValue
                ? DateTime.UtcNow - _lastProductUpdate.Value : TimeSpan.MaxValue;
            var delaySinceProductsRefreshed = new TimeSpan(0, 0, Math.Min(Settings.ProductCacheTime, Settings.ProductImageCacheTime));
            return timeSinceProductsRefreshed > delaySinceProductsRefreshed;
        }

        /// <summary>
        /// Reloads the cart after the product sync, so the cart loads against the freshly fetched
        /// products.
        /// </summary>
        public async Task RefreshProductsData()
        {
            // Retrieve any product or product image updates
            LogTime product_api_logtime = new LogTime("Timings:App::ProductsAPI");
            await SyncApiProducts();

            // Load our cart from persistent storage
            LogTime load_cart_logtime = new LogTime("Timings:App::LoadCart");
            await LoadCart();
        }

        #region Helpers
        /// <summary>
        /// Needs InitApp to have started the thread, because the field is dereferenced without a
        /// check; afterwards the field is cleared.
        /// </summary>
        public static void Dispose()
        {
            _thumbnailRenderThread.Abort();
            _thumbnailRenderThread = null;
        }

        /// <summary>
        /// With overriding allowed, registering the same interface again (as with IProjectCache)
        /// replaces the earlier entry instead of throwing. Registrations without a lifestyle use
        /// SimpleInjector's default, transient, so those types are rebuilt on each resolve.
        /// </summary>
        private static void SetupDependencyContainer()
        {
            Container.Options.AllowOverridingRegistrations = true;
            // Concrete services that are not registered (PromoService) are made on request.
            Container.Options.ResolveUnregisteredConcreteTypes = true;

            // Required services by any PCL class
            Container.Register<IServiceApi, ServiceApi>(Lifestyle.Singleton);
            Container.Register<ITelemetryService, TelemetryService>(Lifestyle.Singleton);

            // Register API Services
            Container.Register<IOrderRepository, OrderRepository>();
            Container.Register<IOrderService, OrderService>();

            Container.Register<IProductRepository, ProductRepository>(Lifestyle.Singleton);
            Container.Register<IProductService, ProductService>(Lifestyle.Singleton);

            Container.Register<IProjectCache, ProjectCache>(Lifestyle.Singleton);

            Container.Register<Mobile.Services.Tenant.ITenantService, Mobile.Services.Tenant.TenantService>();

            Container.Register<ICartRepository, DeviceCartRepository>(Lifestyle.Singleton);
            Container.Register<ICartService, CartService>(Lifestyle.Singleton);

            Container.Register<ICacheDataAdapter, MobileDeviceFileCacheDataAdapter>(Lifestyle.Singleton);
            Container.Register<ICacheRepository, CacheRepository>(Lifestyle.Singleton);
            Container.Register<IProjectCache, ProjectCache>(Lifestyle.Singleton);

            Container.Register<IOrderUploadService, OrderUploadService>(Lifestyle.Singleton);
            Container.Register<IOrderHistoryService, OrderHistoryService>(Lifestyle.Singleton);
            Container.Register<IAccountService, AccountService>(Lifestyle.Singleton);
            Container.Register<IOrderDetailsService, OrderDetailsService>(Lifestyle.Singleton);

            Container.Register<IDialogService, DialogService>();
            Container.Register<IJwtService, JwtService>(Lifestyle.Singleton);
            Container.Register<IValidateThemesService, ValidateThemesService>(Lifestyle.Singleton);
            Container.Register<IContentService, ContentService>(Lifestyle.Singleton);
            Container.Register<IFulfillmentService, FulfillmentService>(Lifestyle.Singleton);
            Container.Register<IFontCache, FontCache>(Lifestyle.Singleton);
            Container.Register<IOrderCancelService, OrderCancelService>(Lifestyle.Singleton);
        }

        /// <summary>
        /// Uses a stored non-empty id if there is one. Otherwise it asks the telemetry service,
        /// saves the answer to Settings and mirrors it into the static field. Either way the static
        /// InstallId matches Settings when it returns.
        /// </summary>
        internal async Task<Guid> ConfigureInstallId()
        {
            //1st attempt, check if local Install ID is aleady present and set it and return it if it exists
            if (!Settings.InstallId.Equals(Guid.Empty))
            {
                InstallId = Settings.InstallId;
                return InstallId;
            }

            //2nd attempt, fall back to SDK Easy ID Call
            var telemetryService = Container.GetInstance<ITelemetryService>();	
            var installIdFromService = await telemetryService.GetInstallId();
            Settings.InstallId = installIdFromService;
            InstallId = Settings.InstallId;
            return InstallId;
        }

        /// <summary>
        /// Returns an InstallId whether we can fetch it yet or not. This function is useful for client registration and is able to fallback and reuse any InstallId previously attempted
        /// Install Id will only be asked once from telemetry service. Will not query that service upon failure.
        /// </summary>
        /// <returns>returns the current install id</returns>
        public static Guid GetInstallId()
        {
            // The static field wins once set. Settings is the next fallback, and it also copies
            // the stored value into the static field.
            if (!InstallId.Equals(Guid.Empty))
                return InstallId;

            //This section assumes we will NEVER get here. It's a fallback after a failed SDK call
            if (!Settings.InstallId.Equals(Guid.Empty))
            {
                InstallId = Settings.InstallId;
                return Settings.InstallId;
            }

            //2nd attempt, fall back to SDK Easy ID Call
            try
            {
                // Any exception, including one from a tenant context that is not set yet, is
                // swallowed, so logging can never stop the fallback below.
                var telemetryService = Container.GetInstance<ITelemetryService>();
                var properties = new Dictionary<string, string> { { "Tenant", TenantContext.Code.ToString() }, { "InstallId", InstallId.ToString() }, { "Settings-InstallId", Settings.InstallId.ToString() } };
                telemetryService.TrackEvent("GetInstallId-Fail", properties);
            }
            catch (Exception)
            {
                // ignored
            }

            //3rd attempt, generate a random Guid locally to use as InstallId (This will make it so that we don't ask again, and just reuse this InstallId)
            var guid = Guid.NewGuid();
            // Only Settings is updated, not the static field. A second call therefore takes the
            // Settings branch above, returns this same guid and copies it into InstallId.
            Settings.InstallId = guid;
            return guid;
        }

        /// <summary>
        /// Creating a new context drops any products held by the old one, so the next RefreshData
        /// will fetch products again.
        /// </summary>
        internal static void SetTenantContext(RetailerCode retailerCode, CultureInfo cultureInfo)
        {
            TenantContext = new TenantContext
            {
                Code = retailerCode,
                Culture = cultureInfo
            };
        }

        private static string GetWhitelabelCloudUrl(ServiceEnvironment environment)
        {
            // default(ServiceEnvironment) maps to staging. Any other unlisted value yields an
            // empty string. The setting WHITELABEL_API_URL, when given, replaces both URLs.
            if (System.Environment.GetEnvironmentVariable("WHITELABEL_API_URL") is string url && url.Length > 0) return url;
            switch(environment)
            {
                case ServiceEnvironment.Production:
                    return "https://wlapi-production.example/api/";
                case default(ServiceEnvironment):
                case ServiceEnvironment.Staging:
                    return "https://wlapi-staging.example/api/";
            }

            return string.Empty;
        }

        /// <summary>
        /// Each repository gets the install id, so this must run after ConfigureInstallId.
        /// </summary>
        private static void SetupAlbumRepositories(ServiceEnvironment environment)
        {
            // White Label API setup
            CloudProvider.SetupWLApi(GetWhitelabelCloudUrl(environment), Settings.WhitelabelApiFucntionsKey);

            // The second argument differs per source; the third source takes its value from
            // TenantHelper for the current tenant code.
            CloudProvider.AddOrReplaceProvider(new WhiteLabelCloudAlbumRepository(RepositorySource.Facebook, "Facebook", InstallId.ToString()));
            CloudProvider.AddOrReplaceProvider(new WhiteLabelCloudAlbumRepository(RepositorySource.GooglePhoto, "GooglePhotosAndroidMobileTesting", InstallId.ToString()));
            CloudProvider.AddOrReplaceProvider(new WhiteLabelCloudAlbumRepository(RepositorySource.AlrezaPhoto, TenantHelper.GetAlrezaPhotoProvider(TenantContext.Code), InstallId.ToString()));

            // Setup Photo Center, authentication setup with global settings
            CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).SetCredentials(Helpers.Settings.PhotoCenterUsername, Helpers.Settings.PhotoCenterPassword);
            // Publishing the provider to Media makes all album access go through these
            // repositories.
            Media.CloudProviders = CloudProvider;
        }

        /// <summary>
        /// Builds a fresh ConfigService each call with the current ClientDetails. Each Get call's
        /// second argument is the fallback passed to the lookup. Some fallbacks are the setting's
        /// current value, such as POBoxRegex, while others are fixed literals.
        /// </summary>
        private async Task SyncApiConfig()
        {
            var serviceApi = Container.GetInstance<IServiceApi>();
            var telemetryService = Container.GetInstance<ITelemetryService>();

            // Must rebuild config service on the spot due to Install ID not pre-created
            var configService = new ConfigService(serviceApi, GetApiDetails(ApiService.Settings), telemetryService);
            // ClientDetails is built at this moment, so it carries whatever Settings.InstallId
            // holds then.
            var response = await configService.GetSettings(ClientDetails);

            // Returning early skips setting _lastSettingUpdate, so ShouldRefreshSettingsData stays
            // true and the next RefreshData tries again.
            if (response == null)
            {
                // if the "tenant" region did not have any config options from the API, end early and use retained settings values
                return;
            }

            Settings.CropWarningThreshold = response.Settings.GetDouble(ConfigKey.CropWarningThreshold, Settings.CropWarningThresholdDefault);
            // These cache times, in seconds, drive ShouldRefreshSettingsData and
            // ShouldRefreshProductsData.
            Settings.SettingsCacheTime = response.Settings.GetInt(ConfigKey.SettingsCacheTime, Settings.SettingsCacheTimeDefault);
            Settings.ProductCacheTime = response.Settings.GetInt(ConfigKey.ProductCacheTime, Settings.ProductCacheTimeDefault);
            Settings.ProductImageCacheTime = response.Settings.GetInt(ConfigKey.ProductImageCacheTime, Settings.ProductImageCacheTimeDefault);
            Settings.ServicesPromoEngine = response.Settings.GetBool(ConfigKey.ServicesPromoEngine, false);
            Settings.ServicesShipToHome = response.Settings.GetBool(ConfigKey.ServicesShipToHome, false);
            Settings.ServicesShipToStore = response.Settings.GetBool(ConfigKey.ServicesShipToStore, true);
            Settings.ServicesPayment = response.Settings.GetBool(ConfigKey.ServicesPayment, false);
            Settings.ServicesDfc = response.Settings.GetBool(ConfigKey.ServicesDfc, true);
            Settings.PhotoCenterUploadBlobStorageBaseUrl = response.Settings.GetString(ConfigKey.UrlPhotoCenterUploadBlobStorage, string.Empty);
            Settings.FacebookAppId = response.Settings.GetString(ConfigKey.AppIdFacebook, string.Empty);
            Settings.GooglePhotosAppId = response.Settings.GetString(ConfigKey.AppIdGoogle, string.Empty);
            // InitApp reads this secret for AppCenter.Start right after RefreshData.
            Settings.AndroidAppCenterSecret = response.Settings.GetString(ConfigKey.AppIdAppCenter, string.Empty);
            // The three payment URLs go through UpdatePaymentApiUrl, which returns its input
            // unchanged.
            Settings.PaymentJalvibexHostedUrl = UpdatePaymentApiUrl(response.Settings.GetString(ConfigKey.UrlPaymentHostedPage, string.Empty));
            Settings.PaymentUidUrl = UpdatePaymentApiUrl(response.Settings.GetString(ConfigKey.UrlPaymentToken, string.Empty));
            Settings.PaymentVendor = response.Settings.GetString(ConfigKey.PaymentVendor, "Chase");
            Settings.PaymentVendorLoginScreenBaseUrl = response.Settings.GetString(ConfigKey.UrlPaymentVendorPage, string.Empty);
            Settings.PaymentCompleteBaseUrl = UpdatePaymentApiUrl(response.Settings.GetString(ConfigKey.UrlPaymentCompletePage, string.Empty));
            Settings.ImageProviderFacebook = response.Settings.GetBool(ConfigKey.ImageProviderFacebook, true);
            Settings.ImageProviderGoogle = response.Settings.GetBool(ConfigKey.ImageProviderGoogle, true);
            Settings.ImageProviderPhotoCenter = response.Settings.GetBool(ConfigKey.ImageProviderPhotoCenter, true);
            Settings.ImageUploaderPhotoCenter = response.Settings.GetBool(ConfigKey.ImageUploaderPhotoCenter, true);
            Settings.GooglePhotosRedirectUrl = response.Settings.GetString(ConfigKey.UrlGooglePhotosRedirect, string.Empty);
            Settings.PhotoHelpUrl = response.Settings.GetString(ConfigKey.UrlHelpContent, string.Empty);
            Settings.POBoxRegex = response.Settings.GetString(ConfigKey.POBoxValidatorRegex, Settings.POBoxRegex);
            // SyncApiProducts reads this catalogue id, which is one reason settings sync before
            // products.
            Settings.CatalogueId = response.Settings.GetInt(ConfigKey.CatalogueId, Settings.DefaultProductCatalogueId);
            Settings.ContentCatalogueId = response.Settings.GetInt(ConfigKey.ContentCatalogueId, Settings.DefaultContentCatalogueId);
            Settings.IsOrderCancellationEnabled = response.Settings.GetBool(ConfigKey.IsOrderCancellationEnabled, false);
            Settings.StorePhoneNumberForOrderCancellation = response.Settings.GetString(ConfigKey.StorePhoneNumberForOrderCancellation, "N/A");

            Settings.UrlHelpContentHelp = response.Settings.GetString(ConfigKey.UrlHelpContentHelp, "/Home/Help");
            Settings.UrlHelpContentTerms = response.Settings.GetString(ConfigKey.UrlHelpContentTerms, "/Home/Term");
            Settings.UrlHelpContentPrivacy = response.Settings.GetString(ConfigKey.UrlHelpContentPrivacy, "/Home/Privacy");
            Settings.UrlHelpIncludeCulture = response.Settings.GetBool(ConfigKey.UrlHelpIncludeCulture, true);
            Settings.WebViewWhiteList = response.Settings.GetStringArray(ConfigKey.WebViewWhiteList, Settings.DefaultWebViewWhiteList);

            // Stamped only after every setting is assigned, so a sync that throws partway leaves
            // the timestamp unchanged.
            _lastSettingUpdate = DateTime.UtcNow;

        }

        /// <summary>
        /// Returns the given string as it is.
        /// </summary>
        private string UpdatePaymentApiUrl(string url)
        {
            return url;
        }

        // Get latest products from product service via API
        private async Task SyncApiProducts()
        {
            // The resolved IServiceApi is not used later in this method.
            var serviceApi = Container.GetInstance<IServiceApi>();

            // Rebuild Product Service to get around Install ID issue
            var productService = Container.GetInstance<IProductService>();
            // The product service is a singleton, so these setters change the shared instance;
            // each sync applies the current endpoint and client details again.
            productService.SetApiDetails(GetApiDetails(ApiService.Products));
            productService.SetClientDetails(ClientDetails);

            // Set catalogue ID for product and templates
            productService.SetCatalogueId(Settings.CatalogueId);

            // Retrieve response
            TenantContext.Products = await productService.GetProducts();

            // Stamped only after GetProducts returns. A failed call leaves Products and the
            // timestamp unchanged.
            _lastProductUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Returns the cart service's task directly, so the caller's await covers the whole load.
        /// </summary>
        private Task LoadCart()
        {
            var cartService = Container.GetInstance<ICartService>();
            return cartService.Load();
        }

        // Standard application lifecycle state events
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
        #endregion Application LifeCycle

        #region Navigation
        /// <summary>
        /// Walks down from the page under the top, removing each page until one of exactly pageType
        /// is found, then pops the top page. For the stack [Landing, A, B, C] with pageType A, B is
        /// removed, the loop stops at A, and the pop leaves A on top. If no page matches, every
        /// page under the top is removed before the pop. A stack of one page is left alone.
        /// </summary>
        public static async Task PopToPage(Type pageType)
        {
            var nStackSize = MainNavgation.NavigationStack.Count;

            if (nStackSize > 1)
            {
                for (var i = nStackSize - 2; i >= 0; i--)
                {
                    if (pageType == MainNavgation.NavigationStack[i].GetType()) break;

                    MainNavgation.RemovePage(MainNavgation.NavigationStack[i]);
                }

                await MainNavgation.PopAsync();
            }
        }

        #endregion

        #region Culture

        /// <summary>
        /// Does nothing on platforms other than Android and iOS. GetStoredCultureConfiguration
        /// returns null, so the device culture is always used. Setting AppResources.Culture changes
        /// the resource strings, and SetLocale changes the native locale.
        /// </summary>
        public static void SetCulture()
        {
            if (Device.RuntimePlatform != "Android" && Device.RuntimePlatform != "iOS") return;

            var ci = GetStoredCultureConfiguration() ?? DependencyService.Get<ILocalize>().GetCurrentCultureInfo();

            AppResources.Culture = ci;
            DependencyService.Get<ILocalize>().SetLocale(ci);
        }

        /// <summary>
        /// Unlike the overload above, this applies the given culture on every platform.
        /// </summary>
        public static void SetCulture(CultureInfo ci)
        {
            AppResources.Culture = ci;
            DependencyService.Get<ILocalize>().SetLocale(ci);
        }

        public static CultureInfo GetCurrentCultureInfo()
        {
            return DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        private static CultureInfo GetStoredCultureConfiguration()
        {
            return null;
        }

        #endregion

        #region api details

        /// <summary>
        /// Reads the static Environment and TenantContext, so it gives the right endpoint only
        /// after InitApp has set both.
        /// </summary>
        public static ApiDetails GetApiDetails(ApiService endpoint)
        {
            var serviceApi = Container.GetInstance<IServiceApi>();
            return serviceApi.GetApiDetails(endpoint, Environment, TenantContext.Code.ToString());
        }

        #endregion

        #region Client Details
        /// <summary>
        /// The dictionary indexer throws if the tenant code has no entry.
        /// </summary>
        public static CountryCode CountryCode => TenantHelper.RetailerCodeToCountryCode[TenantContext.Code];

        /// <summary>
        /// IsoCode2 is the enum member's name as text.
        /// </summary>
        public static CountryRegion CountryRegion => new CountryRegion { IsoCode2 = CountryCode.ToString() };

        /// <summary>
        /// A new object is built on each access. ClientId comes from Settings rather than the
        /// static InstallId, so it reflects what ConfigureInstallId or GetInstallId last stored.
        /// </summary>
        public ClientDetails ClientDetails => new ClientDetails
        {
            ClientId = Settings.InstallId,
            Tenant = TenantContext.Code.ToString(),
            Culture = CultureInfo.Name,
            Platform = OS.ToString(),
            Version = VersionSemantic
        };

        #endregion

        /// <summary>
        /// Only Mirefen gets a Canadian culture. Any name containing "fr" (case-sensitive), such
        /// as "fr-FR", gives "fr-CA", and any other non-blank name gives "en-CA". A blank name, as
        /// with the invariant culture, throws. Every other tenant gets "en-US".
        /// </summary>
        public string GetCultureStringForUrl()
        {
            // Both values come from TenantContext, which SetTenantContext sets from the region and
            // the device culture.
            var code = TenantContext.Code;
            var cultureInfoName = TenantContext.Culture.Name;

            if (code == RetailerCode.Mirefen)
            {
                if (!string.IsNullOrWhiteSpace(cultureInfoName))
                {
                    if (cultureInfoName.Contains("fr"))
                    {
                        return "fr-CA";
                    }

                    return "en-CA";
                }

                throw new Exception("find the Culture failed");
            }

            return "en-US";
        }
    }
}
