/*
 * Turns a Java-side RecyclerView click callback into a C# event. RecyclerViewListClicked receives
 * a View and an int, packs them into RecyclerViewClickEventArgs and raises Handler with the sender
 * stored at construction.
 */
using Android.Runtime;
using Android.Views;
using System;

namespace Com.Valsato.App.Interfaces
{
    public class RecyclerViewClickEventArgs : EventArgs
    {
        View p0;

        public RecyclerViewClickEventArgs(View p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public View P0
        {
            get { return p0; }

        }

        int p1;
        public int P1
        {
            get { return p1; }

        }
    }

    [Register("mono/com/valsato/app/interfaces/RecyclerViewClickListenerImplementor")]
    internal sealed class IRecyclerViewClickListenerImplementor : Java.Lang.Object, IRecyclerViewClickListener 
    {
        private object sender;

        public System.EventHandler<RecyclerViewClickEventArgs> Handler;
        

        /// <summary>
        /// Allocates the Java peer by its registered name with the no-argument constructor
        /// signature; the base takes ownership of the returned local reference before
        /// FinishCreateInstance completes construction.
        /// </summary>
        public IRecyclerViewClickListenerImplementor(object sender) : base(
            Android.Runtime.JNIEnv.StartCreateInstance("mono/com/valsato/app/interfaces/RecyclerViewClickListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;
        }


        public void RecyclerViewListClicked(Android.Views.View p0, int p1)
        {
            var __h = Handler;
            if (__h != null)
                __h(sender, new RecyclerViewClickEventArgs(p0,p1));
        }

        /// <summary>
        /// True when no Handler is attached; clicks arriving then are silently dropped.
        /// </summary>
        internal static bool __IsEmpty(IRecyclerViewClickListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
