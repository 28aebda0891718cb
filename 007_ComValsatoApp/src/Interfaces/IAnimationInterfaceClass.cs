/*
 * Declares the C# side of the Java AnimationInterfaceClass interface: three methods that each take
 * one value and return nothing, forwarded through IAnimationInterfaceClassInvoker.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/AnimationInterfaceClass", "", "Com.Valsato.App.Interfaces.IAnimationInterfaceClassInvoker")]
    public interface IAnimationInterfaceClass : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("changeView", "(Z)V", "GetChangeView_ZHandler:Com.Valsato.App.Interfaces.IAnimationInterfaceClassInvoker, Valsato")]
        void ChangeView(bool p0);

        /// <summary>
        /// Despite its Get prefix this method returns void; the float is passed in to the
        /// implementer.
        /// </summary>
        [Register("getDegrees", "(F)V", "GetGetDegrees_FHandler:Com.Valsato.App.Interfaces.IAnimationInterfaceClassInvoker, Valsato")]
        void GetDegrees(float p0);

        [Register("isVisibleBookShadow", "(I)V", "GetIsVisibleBookShadow_IHandler:Com.Valsato.App.Interfaces.IAnimationInterfaceClassInvoker, Valsato")]
        void IsVisibleBookShadow(int p0);
    }
}
