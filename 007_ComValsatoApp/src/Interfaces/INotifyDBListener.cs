/*
 * Declares the C# side of the Java NotifyDBListener, with an error callback and a success callback
 * that each receive a string and an int.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/NotifyDBListener", "", "Com.Valsato.App.Interfaces.INotifyDBListenerInvoker")]
    public interface INotifyDBListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onDBError", "(Ljava/lang/String;I)V", "GetOnDBError_Ljava_lang_String_IHandler:Com.Valsato.App.Interfaces.INotifyDBListenerInvoker, Valsato")]
        void OnDBError(string p0, int p1);

        /// <summary>
        /// The Java name onDBSucess in Register must stay as written to match the Java method.
        /// </summary>
        [Register("onDBSucess", "(Ljava/lang/String;I)V", "GetOnDBSucess_Ljava_lang_String_IHandler:Com.Valsato.App.Interfaces.INotifyDBListenerInvoker, Valsato")]
        void OnDBSucess(string p0, int p1);
    }
}
