/*
 * Declares the C# side of the Java GestureDetector interface in the crop image helper: a caller
 * passes touch events to OnTouchEvent, can query IsDragging and IsScaling, and registers an
 * IOnGestureListener through SetOnGestureListener.
 */
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;

namespace Com.Valsato.App.HelperClass.CropImageHelper.Gestures
{
    [Register("com/valsato/app/helperClass/cropImageHelper/gestures/GestureDetector", "", "Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IGestureDetectorInvoker")]
    public interface IGestureDetector : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Both state flags are read-only, bound to the Java getters isDragging and isScaling.
        /// </summary>
        bool IsDragging { [Register("isDragging", "()Z", "GetIsDraggingHandler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IGestureDetectorInvoker, Valsato")] get; }

        bool IsScaling { [Register("isScaling", "()Z", "GetIsScalingHandler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IGestureDetectorInvoker, Valsato")] get; }

        [Register("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IGestureDetectorInvoker, Valsato")]
        bool OnTouchEvent(MotionEvent p0);

        /// <summary>
        /// Takes the C# listener interface, which reaches Java as the OnGestureListener type named
        /// in the signature.
        /// </summary>
        [Register("setOnGestureListener", "(Lcom/valsato/app/helperClass/cropImageHelper/gestures/OnGestureListener;)V", "GetSetOnGestureListener_Lcom_valsato_app_helperClass_cropImageHelper_gestures_OnGestureListener_Handler:Com.Valsato.App.HelperClass.CropImageHelper.Gestures.IGestureDetectorInvoker, Valsato")]
        void SetOnGestureListener(IOnGestureListener p0);
    }
}
