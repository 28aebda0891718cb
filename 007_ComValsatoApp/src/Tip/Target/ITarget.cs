/*
 * Declares the C# side of the Java Target interface, exposing read-only Bounds as a Rect and Point
 * as a Point; this is the type IShape.UpdateTarget receives.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;

namespace Com.Valsato.App.Tip.Target
{
    [Register("com/valsato/app/tip/target/Target", "", "Com.Valsato.App.Tip.Target.ITargetInvoker")]
    public interface ITarget : IJavaObject, IDisposable, IJavaPeerable
    {
        Rect Bounds { [Register("getBounds", "()Landroid/graphics/Rect;", "GetGetBoundsHandler:Com.Valsato.App.Tip.Target.ITargetInvoker, Valsato")] get; }

        Point Point { [Register("getPoint", "()Landroid/graphics/Point;", "GetGetPointHandler:Com.Valsato.App.Tip.Target.ITargetInvoker, Valsato")] get; }
    }
}
