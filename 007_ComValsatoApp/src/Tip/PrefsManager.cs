/*
 * Wraps the Java class com/valsato/app/tip/PrefsManager, built from a Context and a string. It
 * exposes two static int fields read and written directly on the Java class, instance Close and
 * ResetShowcase, and a static ResetAll taking a Context. Instance methods go through the shared
 * member cache and have callback handlers, so managed subclasses can override them. ResetAll,
 * being static, has none.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Tip
{
    [Register("com/valsato/app/tip/PrefsManager", DoNotGenerateAcw = true)]
    public class PrefsManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Cache of the Java class, its method IDs and static field IDs, keyed by name plus JNI
        /// signature.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/tip/PrefsManager", typeof(PrefsManager));

        /// <summary>
        /// Lazily built callback delegates for the two overridable instance methods, reused after
        /// first creation.
        /// </summary>
        private static Delegate cb_close;
        private static Delegate cb_resetShowcase;

        [Register("SEQUENCE_FINISHED")]
        public static int SequenceFinished
        {
            get { return _members.StaticFields.GetInt32Value("SEQUENCE_FINISHED.I"); }
            // Writing changes the Java static field itself, so every Java and managed reader sees
            // the new value.
            set { _members.StaticFields.SetValue("SEQUENCE_FINISHED.I", value); }
        }

        [Register("SEQUENCE_NEVER_STARTED")]
        public static int SequenceNeverStarted
        {
            // Read live from the Java class on every access, like SequenceFinished.
            get { return _members.StaticFields.GetInt32Value("SEQUENCE_NEVER_STARTED.I"); }
            set { _members.StaticFields.SetValue("SEQUENCE_NEVER_STARTED.I", value); }
        }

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

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected PrefsManager(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object from a Context and a string. The string is converted to a Java
        /// local reference that is deleted in finally.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe PrefsManager(global::Android.Content.Context p0, string p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a handle is already bound, so no second Java object is made for
            // this peer.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(native_p1);
                // The object is created, bound with ownership of the local reference, and
                // finished, all with one signature string.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Ljava/lang/String;)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        /// <summary>
        /// Named in Close's Register attribute; it gives the runtime a delegate that routes Java
        /// calls into a managed override.
        /// </summary>
        private static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Close));
            return cb_close;
        }

        private static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            // Borrows the Java this reference to find the managed peer and calls its Close.
            global::Java.Lang.Object.GetObject<PrefsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        [Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        /// <summary>
        /// The empty handler name in Register means there is no callback: a static method cannot be
        /// overridden.
        /// </summary>
        [Register("resetAll", "(Landroid/content/Context;)V", "")]
        public static unsafe void ResetAll(global::Android.Content.Context p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // Invoked through StaticMethods, so no instance is needed, only the Context argument,
            // or IntPtr.Zero for null.
            _members.StaticMethods.InvokeVoidMethod("resetAll.(Landroid/content/Context;)V", args);
        }

        private static Delegate GetResetShowcaseHandler()
        {
            // Built once and cached like cb_close.
            if (cb_resetShowcase == null)
                cb_resetShowcase = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ResetShowcase));
            return cb_resetShowcase;
        }

        private static void n_ResetShowcase(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<PrefsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetShowcase();
        }

        [Register("resetShowcase", "()V", "GetResetShowcaseHandler")]
        public virtual unsafe void ResetShowcase()
        {
            // Calls Java resetShowcase() with no arguments and no result.
            _members.InstanceMethods.InvokeVirtualVoidMethod("resetShowcase.()V", this, null);
        }
    }
}
