/*
 * Names the settings read from the settings answer. Each member's name is sent as the key, so
 * renaming a member changes the key it looks up.
 */
namespace Mobile.Services.Config
{
    /// <summary>
    /// The keys of the settings answer; each member name is the key as sent.
    /// </summary>
    public enum ConfigKey
    {
        /// <summary>
        /// Members take implicit values counting up from 0 in declaration order, so inserting one
        /// in the middle renumbers every member after it but leaves their names unchanged.
        /// </summary>
        CropWarningThreshold,
        SettingsCacheTime,
        ProductCacheTime,
        ProductImageCacheTime,
        ServicesPromoEngine,
        ServicesShipToHome,
        ServicesShipToStore,
        ServicesPayment,
        ServicesDfc,
        UrlPhotoCenterUploadBlobStorage,
        AppIdFacebook,
        AppIdGoogle,
        AppIdAppCenter,
        UrlPaymentHostedPage,
        UrlPaymentToken,
        PaymentVendor,
        UrlPaymentVendorPage,
        UrlPaymentCompletePage,
        ImageProviderFacebook,
        ImageProviderGoogle,
        ImageProviderPhotoCenter,
        ImageUploaderPhotoCenter,
        UrlGooglePhotosRedirect,
        UrlHelpContent,
        POBoxValidatorRegex,
        CatalogueId,
        ContentCatalogueId,
        IsOrderCancellationEnabled,
        StorePhoneNumberForOrderCancellation,
        UrlHelpContentHelp,
        UrlHelpContentTerms,
        UrlHelpContentPrivacy,
        UrlHelpIncludeCulture,
        WebViewWhiteList
    }
}
