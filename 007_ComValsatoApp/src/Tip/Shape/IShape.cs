/*
 * Declares the C# side of the Java Shape interface in the tip feature: a shape reports its width
 * and height, draws onto a Canvas with a Paint, and is updated from an ITarget.
 */
using Android.Graphics;
using Android.Runtime;
using Com.Valsato.App.Tip.Target;
using Java.Interop;
using System;

namespace Com.Valsato.App.Tip.Shape
{
    /**
     * The interface for the 'view' shape of target
     */
    [Register("com/valsato/app/tip/shape/Shape", "", "Com.Valsato.App.Tip.Shape.IShapeInvoker")]
    public interface IShape : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Besides the Canvas and Paint, Draw takes three ints whose meaning the signature does not
        /// name.
        /// </summary>
        [Register("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Paint;III)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Paint_IIIHandler:Com.Valsato.App.Tip.Shape.IShapeInvoker, Valsato")]
        void Draw(Canvas p0, Paint p1, int p2, int p3, int p4);

        int Height { [Register("getHeight", "()I", "GetGetHeightHandler:Com.Valsato.App.Tip.Shape.IShapeInvoker, Valsato")] get; }

        int Width { [Register("getWidth", "()I", "GetGetWidthHandler:Com.Valsato.App.Tip.Shape.IShapeInvoker, Valsato")] get; }

        [Register("updateTarget", "(Lcom/valsato/app/tip/target/Target;)V", "GetUpdateTarget_Lcom_valsato_app_tip_target_Target_Handler:Com.Valsato.App.Tip.Shape.IShapeInvoker, Valsato")]
        void UpdateTarget(ITarget p0);
    }
}
