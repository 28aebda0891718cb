/*
 * Declares the C# side of the Java DragAdapterInterface, whose single ReOrder method takes two
 * ints, forwarded through IDragAdapterInterfaceInvoker.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/DragAdapterInterface", "", "Com.Valsato.App.Interfaces.IDragAdapterInterfaceInvoker")]
    public interface IDragAdapterInterface : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("reOrder", "(II)V", "GetReOrder_IIHandler:Com.Valsato.App.Interfaces.IDragAdapterInterfaceInvoker, Valsato")]
        void ReOrder(int p0, int p1);
    }
}
