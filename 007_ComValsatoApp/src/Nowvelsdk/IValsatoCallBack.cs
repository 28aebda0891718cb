/*
 * Declares the C# side of the Java ValsatoCallBack interface, the callback type IValsatoDataSource
 * methods take, with T erased to Java.Lang.Object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Valsato.App.Nowvelsdk
{
    [Register("com/valsato/app/nowvelsdk/ValsatoCallBack", "", "Com.Valsato.App.Nowvelsdk.IValsatoCallBackInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] {
		"T"})]
    public interface IValsatoCallBack : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("asyncCallback", "(Ljava/lang/Object;)V", "GetAsyncCallback_Ljava_lang_Object_Handler:Com.Valsato.App.Nowvelsdk.IValsatoCallBackInvoker, Valsato")]
        void AsyncCallback(Java.Lang.Object p0);

        // Both overloads map to the same Java name asyncCallback and are told apart only by their
        // JNI signatures.
        [Register("asyncCallback", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetAsyncCallback_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Valsato.App.Nowvelsdk.IValsatoCallBackInvoker, Valsato")]
        void AsyncCallback(Java.Lang.Object p0, Java.Lang.Object p1);
    }
}
