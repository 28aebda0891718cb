/*
 * Declares the C# side of the Java OverFlipper interface; the connector strings point each member
 * at a handler in IOverFlipperInvoker in the Valsato assembly, so renaming that type or assembly
 * breaks the binding.
 */
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Animation
{
    [Register("com/valsato/app/animation/OverFlipper", "", "Com.Valsato.App.Animation.IOverFlipperInvoker")]
    public interface IOverFlipper : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("calculate", "(FFF)F", "GetCalculate_FFFHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
        float Calculate(float p0, float p1, float p2);

        [Register("draw", "(Landroid/graphics/Canvas;)Z", "GetDraw_Landroid_graphics_Canvas_Handler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
        bool Draw(Canvas p0);

        /// <summary>
        /// Read-only: only the Java getter getTotalOverFlip is bound.
        /// </summary>
        float TotalOverFlip { [Register("getTotalOverFlip", "()F", "GetGetTotalOverFlipHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")] get; }

        [Register("overFlipEnded", "()V", "GetOverFlipEndedHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
        void OverFlipEnded();
    }
}
