/*
 * Forwards a Java-side tips button callback, carrying an int and a bool, to the C# Handler event
 * as TipsEventArgs, with the sender fixed when the implementor is created.
 */
using Android.Runtime;
using System;

namespace Com.Valsato.App.Interfaces
{
    public class TipsEventArgs : System.EventArgs
    {
        int p0;

        public TipsEventArgs(int p0, bool p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public int P0
        {
            get { return p0; }

        }

        bool p1;
        public bool P1
        {
            get { return p1; }

        }
    }

    [Register("mono/com/valsato/app/interfaces/TipsListenerImplementor")]
    internal sealed class ITipsListenerImplementor : Java.Lang.Object, ITipsListener
    {
        private object sender;

        public System.EventHandler<TipsEventArgs> Handler;


        /// <summary>
        /// Start and finish must run in this order: the first creates the Java object for the
        /// registered type, the second calls its no-argument constructor on that handle.
        /// </summary>
        public ITipsListenerImplementor(object sender) : base(
            Android.Runtime.JNIEnv.StartCreateInstance("mono/com/valsato/app/interfaces/TipsListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;
        }


        public void OnTipsButtonClick(int p0, bool p1)
        {
            // The local copy keeps the null check and the call on the same delegate.
            var __h = Handler;
            if (__h != null)
                __h(sender, new TipsEventArgs(p0, p1));
        }

        internal static bool __IsEmpty(ITipsListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
