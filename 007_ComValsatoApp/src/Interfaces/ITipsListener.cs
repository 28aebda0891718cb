/*
 * Declares the C# side of the Java TipsListener, whose OnTipsButtonClick callback receives an int
 * and a bool.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/TipsListener", "", "Com.Valsato.App.Interfaces.ITipsListenerInvoker")]
    public interface ITipsListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onTipsButtonClick", "(IZ)V", "GetOnTipsButtonClick_IZHandler:Com.Valsato.App.Interfaces.ITipsListenerInvoker, Valsato")]
        void OnTipsButtonClick(int p0, bool p1);
    }
}
