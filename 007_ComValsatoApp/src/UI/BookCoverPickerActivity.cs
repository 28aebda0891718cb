/*
 * Binds an existing Java activity class and its nested AsyncTask subclass to managed types through
 * JNI, so that calls flow in both directions. For calls from Java into managed code, each Register
 * attribute names a Get...Handler method, which builds and caches a delegate around a static n_
 * method; that method finds the managed peer for the incoming handle and calls the virtual managed
 * method. In the other direction, the managed virtual methods pack their arguments into
 * JniArgumentValue slots and invoke the Java method through the type's _members table. Any Java
 * arrays or strings created along the way are copied back or released afterwards.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Com.Valsato.App.UI
{
    

    /// <summary>
    /// Marks the class as an existing Java class, so no separate Java class is produced for it; its
    /// Java click events arrive through OnClick.
    /// </summary>
    [Register("com/valsato/app/ui/BookCoverPickerActivity", DoNotGenerateAcw = true)]
    public class BookCoverPickerActivity : BaseActivity, View.IOnClickListener
    {
        /// <summary>
        /// Pairs the Java class name with this managed type; the class handle, threshold values and
        /// every Java method invocation below go through this one table.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookCoverPickerActivity", typeof(BookCoverPickerActivity));

        /// <summary>
        /// Stays null until GetOnClick_Landroid_view_View_Handler first runs, then holds the same
        /// delegate for every later lookup.
        /// </summary>
        private static Delegate cb_onClick_Landroid_view_View_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold properties report this class's own Java class and managed type to the
        /// Java.Lang.Object base, read from the same _members table as class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given JNI reference.
        /// </summary>
        protected BookCoverPickerActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BookCoverPickerActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the Java object exists before this constructor runs, and
            // returning here avoids creating a second Java instance.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // GetType() rather than a fixed type, so a subclass gets its own Java class; the
            // handle must be set before FinishCreateInstance runs the Java "()V" constructor.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
            {
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
            }
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// DoNotTransfer is used because the references in a JNI callback belong to the caller and
        /// must not be freed here.
        /// </summary>
        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
        {
            BookCoverPickerActivity activity = Java.Lang.Object.GetObject<BookCoverPickerActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            View view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            activity.OnClick(view);
        }

        /// <summary>
        /// Has its own _members table, which hides the outer class's within this nested type, so
        /// its invocations resolve against the nested Java class.
        /// </summary>
        public class OperationASYNC : AsyncTask
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookCoverPickerActivity$OperationASYNC", typeof(OperationASYNC));

            private static Delegate cb_doInBackground_arrayLjava_lang_Object_;
            private static Delegate cb_doInBackground_arrayLjava_lang_String_;
            private static Delegate cb_onPostExecute_Ljava_lang_String_;

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected OperationASYNC(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                {
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_DoInBackground_arrayLjava_lang_Object_));
                }
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// If the managed override changes an element, for example replacing values[0] in a
            /// 3-element array, CopyArray writes it back into the Java array so the Java caller
            /// sees the change. The result is returned as a new local handle for Java to own.
            /// </summary>
            private static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_params)
            {
                OperationASYNC task = Java.Lang.Object.GetObject<OperationASYNC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Java.Lang.Object[] values = (Java.Lang.Object[])JNIEnv.GetArray(native_params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
                IntPtr result = JNIEnv.ToLocalJniHandle(task.DoInBackground(values));
                if (values != null)
                {
                    JNIEnv.CopyArray(values, native_params);
                }
                return result;
            }

            [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected override unsafe Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                // The Java array created here is copied back into @params after the call and then
                // released, in a finally block so this also happens if the call throws; both steps
                // run only for a non-null @params.
                IntPtr nativeArray = JNIEnv.NewArray(@params);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeArray);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, args);
                    // TransferLocalRef gives the returned local reference to the wrapper, which
                    // becomes responsible for releasing it.
                    return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    if (@params != null)
                    {
                        JNIEnv.CopyArray(nativeArray, @params);
                        JNIEnv.DeleteLocalRef(nativeArray);
                    }
                }
            }

            private static Delegate GetDoInBackground_arrayLjava_lang_String_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_String_ == null)
                {
                    cb_doInBackground_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_DoInBackground_arrayLjava_lang_String_));
                }
                return cb_doInBackground_arrayLjava_lang_String_;
            }

            /// <summary>
            /// The string result is turned into a new Java string, and changes to the string array
            /// are copied back just as in the Object overload.
            /// </summary>
            private static IntPtr n_DoInBackground_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_params)
            {
                OperationASYNC task = Java.Lang.Object.GetObject<OperationASYNC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string[] values = (string[])JNIEnv.GetArray(native_params, JniHandleOwnership.DoNotTransfer, typeof(string));
                IntPtr result = JNIEnv.NewString(task.DoInBackground(values));
                if (values != null)
                {
                    JNIEnv.CopyArray(values, native_params);
                }
                return result;
            }

            [Register("doInBackground", "([Ljava/lang/String;)Ljava/lang/String;", "GetDoInBackground_arrayLjava_lang_String_Handler")]
            protected virtual unsafe string DoInBackground(params string[] @params)
            {
                IntPtr nativeArray = JNIEnv.NewArray(@params);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeArray);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/String;)Ljava/lang/String;", this, args);
                    // Converts the returned Java string to a managed string and releases its local
                    // reference in the same step.
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    if (@params != null)
                    {
                        JNIEnv.CopyArray(nativeArray, @params);
                        JNIEnv.DeleteLocalRef(nativeArray);
                    }
                }
            }

            private static Delegate GetOnPostExecute_Ljava_lang_String_Handler()
            {
                if (cb_onPostExecute_Ljava_lang_String_ == null)
                {
                    cb_onPostExecute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnPostExecute_Ljava_lang_String_));
                }
                return cb_onPostExecute_Ljava_lang_String_;
            }

            /// <summary>
            /// Java calls this on completion with the result string; it is converted without taking
            /// ownership, and the call is forwarded to the managed OnPostExecute.
            /// </summary>
            private static void n_OnPostExecute_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_result)
            {
                OperationASYNC task = Java.Lang.Object.GetObject<OperationASYNC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string result = JNIEnv.GetString(native_result, JniHandleOwnership.DoNotTransfer);
                task.OnPostExecute(result);
            }

            [Register("onPostExecute", "(Ljava/lang/String;)V", "GetOnPostExecute_Ljava_lang_String_Handler")]
            protected virtual unsafe void OnPostExecute(string result)
            {
                // The Java string for the argument is a local reference that the finally block
                // deletes even when the invocation throws.
                IntPtr nativeResult = JNIEnv.NewString(result);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeResult);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("onPostExecute.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeResult);
                }
            }
        }

        /// <summary>
        /// A null view is passed to Java as a zero handle, which Java receives as null.
        /// </summary>
        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(View v)
        {
            // One stack slot holds the single argument, so no heap allocation is needed for the
            // call.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
        }
    }
}
