/*
 * Declares the C# side of the Java DragCallback interface, with StartDrag and EndDrag each
 * receiving one int, bound to startDrag and endDrag through IDragCallbackInvoker.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/DragCallback", "", "Com.Valsato.App.Interfaces.IDragCallbackInvoker")]
    public interface IDragCallback : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("endDrag", "(I)V", "GetEndDrag_IHandler:Com.Valsato.App.Interfaces.IDragCallbackInvoker, Valsato")]
        void EndDrag(int p0);

        [Register("startDrag", "(I)V", "GetStartDrag_IHandler:Com.Valsato.App.Interfaces.IDragCallbackInvoker, Valsato")]
        void StartDrag(int p0);
    }
}
