/*
 * Bridges a Java-side database listener to C# events. The Java peer calls OnDBError or OnDBSucess
 * with a string and an int, and the implementor wraps both values in the matching EventArgs. It
 * then raises the matching handler with the sender given at construction. The two EventArgs
 * classes only hand the values back through read-only properties.
 */
using Android.Runtime;
using System;

namespace Com.Valsato.App.Interfaces
{
    public class DBErrorEventArgs : EventArgs
    {
        string p0;

        public DBErrorEventArgs(string p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public string P0
        {
            get { return p0; }

        }

        int p1;
        public int P1
        {
            get { return p1; }

        }
    }

    public class DBSucessEventArgs : EventArgs
    {
        string p0;

        public DBSucessEventArgs(string p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public string P0
        {
            get { return p0; }

        }

        int p1;
        public int P1
        {
            get { return p1; }

        }
    }

    [Register("mono/com/valsato/app/interfaces/NotifyDBListenerImplementor")]
    internal sealed class INotifyDBListenerImplementor : Java.Lang.Object, INotifyDBListener
    {
        private object sender;

        public System.EventHandler<DBErrorEventArgs> OnDBErrorHandler;
        public System.EventHandler<DBSucessEventArgs> OnDBSucessHandler;

        /// <summary>
        /// The Java object is allocated by its registered name and no-argument signature, and
        /// FinishCreateInstance then runs its constructor on that handle; sender is stored
        /// afterwards and passed unchanged to every handler.
        /// </summary>
        public INotifyDBListenerImplementor(object sender) : base(
            Android.Runtime.JNIEnv.StartCreateInstance("mono/com/valsato/app/interfaces/NotifyDBListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;
        }


        public void OnDBError(string p0, int p1)
        {
            // Copying the delegate first keeps the null check and the call on the same delegate,
            // even if a handler is removed meanwhile.
            var __h = OnDBErrorHandler;
            if (__h != null)
                __h(sender, new DBErrorEventArgs(p0, p1));
        }

        public void OnDBSucess(string p0, int p1)
        {
            var __h = OnDBSucessHandler;
            if (__h != null)
                __h(sender, new DBSucessEventArgs(p0, p1));
        }

        /// <summary>
        /// True only when neither handler is attached, so callbacks would be dropped.
        /// </summary>
        internal static bool __IsEmpty(INotifyDBListenerImplementor value)
        {
            return value.OnDBErrorHandler == null && value.OnDBSucessHandler == null;
        }
    }
}
