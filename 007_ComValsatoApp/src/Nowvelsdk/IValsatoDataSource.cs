/*
 * Binds the Java ValsatoDataSource interface, covering photo sources, albums, photos, access,
 * pricing, cart and event tracking. AddToCart, GetAlbums, GetPhotos, RequestAccess and
 * RequestPrice take an IValsatoCallBack; only AvailablePhotoSources, HasAccess and RequestImageUrl
 * return a value directly. Each member is forwarded through IValsatoDataSourceInvoker in the
 * Valsato assembly.
 */
using Android.App;
using Android.Runtime;
using Com.Valsato.App.Models.OutputJson;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Valsato.App.Nowvelsdk
{
    /// <summary>
    /// The data source is generic in T in Java, with T erased in this binding. Most calls are
    /// asynchronous and report through an IValsatoCallBack, not a return value.
    /// </summary>
    [Register("com/valsato/app/nowvelsdk/ValsatoDataSource", "", "Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] {
		"T"})]
    public interface IValsatoDataSource : IJavaObject, IDisposable, IJavaPeerable
    {
        // Takes the Activity, the ValsatoBook to add and a callback; nothing is returned.
        [Register("addToCart", "(Landroid/app/Activity;Lcom/valsato/app/models/outputJson/ValsatoBook;Lcom/valsato/app/nowvelsdk/ValsatoCallBack;)V", "GetAddToCart_Landroid_app_Activity_Lcom_valsato_app_models_outputJson_ValsatoBook_Lcom_valsato_app_nowvelsdk_ValsatoCallBack_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void AddToCart(Activity p0, ValsatoBook p1, IValsatoCallBack p2);

        // Returns an untyped Java.Lang.Object, so the caller must cast it to whatever type the
        // Java side supplies.
        [Register("availablePhotoSources", "()Ljava/lang/Object;", "GetAvailablePhotoSourcesHandler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        Java.Lang.Object AvailablePhotoSources();

        // Results can only come through the callback, since the method returns void.
        [Register("getAlbums", "(Ljava/lang/String;Lcom/valsato/app/nowvelsdk/ValsatoCallBack;)V", "GetGetAlbums_Ljava_lang_String_Lcom_valsato_app_nowvelsdk_ValsatoCallBack_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void GetAlbums(string p0, IValsatoCallBack p1);

        // Three strings and a callback, in the order the Java signature fixes; swapping the string
        // arguments would not be caught by the compiler.
        [Register("getPhotos", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/nowvelsdk/ValsatoCallBack;)V", "GetGetPhotos_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_nowvelsdk_ValsatoCallBack_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void GetPhotos(string p0, string p1, string p2, IValsatoCallBack p3);

        // Answers synchronously with a bool for a single string argument.
        [Register("hasAccess", "(Ljava/lang/String;)Z", "GetHasAccess_Ljava_lang_String_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        bool HasAccess(string p0);

        [Register("requestAccess", "(Landroid/app/Activity;Ljava/lang/String;Lcom/valsato/app/nowvelsdk/ValsatoCallBack;)V", "GetRequestAccess_Landroid_app_Activity_Ljava_lang_String_Lcom_valsato_app_nowvelsdk_ValsatoCallBack_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void RequestAccess(Activity p0, string p1, IValsatoCallBack p2);

        // Returns a string directly; the size is passed as a ValsatoCloudPhotoSize Java object.
        [Register("requestImageUrl", "(Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/nowvelsdk/ValsatoCloudPhotoSize;)Ljava/lang/String;", "GetRequestImageUrl_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_nowvelsdk_ValsatoCloudPhotoSize_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        string RequestImageUrl(string p0, string p1, ValsatoCloudPhotoSize p2);

        // A string, an int and a callback; any result can only arrive through the callback.
        [Register("requestPrice", "(Ljava/lang/String;ILcom/valsato/app/nowvelsdk/ValsatoCallBack;)V", "GetRequestPrice_Ljava_lang_String_ILcom_valsato_app_nowvelsdk_ValsatoCallBack_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void RequestPrice(string p0, int p1, IValsatoCallBack p2);

        // TrackEvent and ViewCart take no callback, so the caller gets no result from them.
        [Register("trackEvent", "(Ljava/lang/String;)V", "GetTrackEvent_Ljava_lang_String_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void TrackEvent(string p0);

        [Register("viewCart", "(Landroid/app/Activity;)V", "GetViewCart_Landroid_app_Activity_Handler:Com.Valsato.App.Nowvelsdk.IValsatoDataSourceInvoker, Valsato")]
        void ViewCart(Activity p0);
    }
}
