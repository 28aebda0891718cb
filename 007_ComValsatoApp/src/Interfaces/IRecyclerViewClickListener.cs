/*
 * Declares the C# side of the Java RecyclerViewClickListener, whose one callback receives the
 * clicked View and an int, bound through IRecyclerViewClickListenerInvoker.
 */
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;

namespace Com.Valsato.App.Interfaces
{
    [Register("com/valsato/app/interfaces/RecyclerViewClickListener", "", "Com.Valsato.App.Interfaces.IRecyclerViewClickListenerInvoker")]
    public interface IRecyclerViewClickListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("recyclerViewListClicked", "(Landroid/view/View;I)V", "GetRecyclerViewListClicked_Landroid_view_View_IHandler:Com.Valsato.App.Interfaces.IRecyclerViewClickListenerInvoker, Valsato")]
        void RecyclerViewListClicked(View p0, int p1);
    }
}
