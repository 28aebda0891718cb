/*
 * Turns calls from a Java-side task listener into .NET events. Java invokes OnTaskComplete or
 * OnTaskError with an object and two ints. The implementor wraps those values in event args and
 * raises the matching handler field, passing the sender captured at construction. __IsEmpty
 * reports whether neither handler is attached.
 */
using System;
using Android.Runtime;

namespace Com.Valsato.App.Interfaces
{
    /// <summary>
    /// Holds the three completion callback values exactly as received, with no validation; they are
    /// read-only after construction.
    /// </summary>
    public class TaskCompleteEventArgs : EventArgs
    {
        public TaskCompleteEventArgs(global::Java.Lang.Object p0, int p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        private global::Java.Lang.Object p0;
        public global::Java.Lang.Object P0
        {
            get { return p0; }
        }

        private int p1;
        public int P1
        {
            get { return p1; }
        }

        private int p2;
        public int P2
        {
            get { return p2; }
        }
    }

    /// <summary>
    /// Has the same shape as the completion args, but is a separate type so error subscribers get a
    /// distinct handler signature.
    /// </summary>
    public class TaskErrorEventArgs : EventArgs
    {
        public TaskErrorEventArgs(global::Java.Lang.Object p0, int p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        private global::Java.Lang.Object p0;
        public global::Java.Lang.Object P0
        {
            get { return p0; }
        }

        private int p1;
        public int P1
        {
            get { return p1; }
        }

        private int p2;
        public int P2
        {
            get { return p2; }
        }
    }

        [Register("mono/com/valsato/app/interfaces/AsyncTaskCompleteListenerImplementor")]
    sealed class IAsyncTaskCompleteListenerImplementor : global::Java.Lang.Object, global::Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener
    {
        /// <summary>
        /// Passed as the sender argument on every event raised, in place of this implementor.
        /// </summary>
        object sender;       
        public EventHandler<TaskCompleteEventArgs> OnTaskCompleteHandler;
        public EventHandler<TaskErrorEventArgs> OnTaskErrorHandler;
                        /// <summary>
                        /// Creates the Java peer through its no-argument constructor signature
                        /// "()V". The base takes ownership of the returned local reference, and
                        /// FinishCreateInstance then runs the Java constructor on that handle;
                        /// sender is stored only after both steps.
                        /// </summary>
                        public IAsyncTaskCompleteListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valsato/app/interfaces/AsyncTaskCompleteListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }
        
        public void OnTaskComplete (global::Java.Lang.Object p0, int p1, int p2)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<TaskCompleteEventArgs> handler = OnTaskCompleteHandler;
            if (handler != null)
                handler (this.sender, new TaskCompleteEventArgs (p0, p1, p2));
        } 

        public void OnTaskError (global::Java.Lang.Object p0, int p1, int p2)
        {
            EventHandler<TaskErrorEventArgs> handler = OnTaskErrorHandler;
            if (handler != null)
                handler (this.sender, new TaskErrorEventArgs (p0, p1, p2));
        } 

        /// <summary>
        /// True only when both handler fields are null; value itself must not be null or the field
        /// access throws.
        /// </summary>
        internal static bool __IsEmpty (IAsyncTaskCompleteListenerImplementor value)
        {
            return value.OnTaskCompleteHandler == null && value.OnTaskErrorHandler == null;
        }
    }
}
