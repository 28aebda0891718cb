/*
 * Declares the C# side of a Java listener with one completion path and one error path, each taking
 * an object and two ints.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Valsato.App.Interfaces
{
    /// <summary>
    /// The Java type parameter T is kept only as metadata; in C# the payload is an untyped
    /// Java.Lang.Object that the implementer must cast.
    /// </summary>
    [Register("com/valsato/app/interfaces/AsyncTaskCompleteListener", "", "Com.Valsato.App.Interfaces.IAsyncTaskCompleteListenerInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] {
		"T"})]
    public interface IAsyncTaskCompleteListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onTaskComplete", "(Ljava/lang/Object;II)V", "GetOnTaskComplete_Ljava_lang_Object_IIHandler:Com.Valsato.App.Interfaces.IAsyncTaskCompleteListenerInvoker, Valsato")]
        void OnTaskComplete(Java.Lang.Object p0, int p1, int p2);

        [Register("onTaskError", "(Ljava/lang/Object;II)V", "GetOnTaskError_Ljava_lang_Object_IIHandler:Com.Valsato.App.Interfaces.IAsyncTaskCompleteListenerInvoker, Valsato")]
        void OnTaskError(Java.Lang.Object p0, int p1, int p2);
    }
}
