/*
 * Declares the C# side of the Java OnGestureListener callback interface, with three float-only
 * methods, OnDrag, OnFling and OnScale, which an IGestureDetector can be given through
 * SetOnGestureListener.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.HelperClass.CropImageHelper.Gestures
{
    [Register("com/valsato/app/helperClass/cropImageHelper/gestures/OnGestureListener", "", "Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IOnGestureListenerInvoker")]
    public interface IOnGestureListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The names p0 to p3 carry no meaning; only the Java signatures fix how many floats each
        /// method takes.
        /// </summary>
        [Register("onDrag", "(FF)V", "GetOnDrag_FFHandler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IOnGestureListenerInvoker, Valsato")]
        void OnDrag(float p0, float p1);

        [Register("onFling", "(FFFF)V", "GetOnFling_FFFFHandler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IOnGestureListenerInvoker, Valsato")]
        void OnFling(float p0, float p1, float p2, float p3);

        [Register("onScale", "(FFF)V", "GetOnScale_FFFHandler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IOnGestureListenerInvoker, Valsato")]
        void OnScale(float p0, float p1, float p2);
    }
}
