/*
 * Lets managed code drive the Java class com/valsato/app/tip/MaterialShowcaseSequence. It is built
 * from an Activity and optionally a string, configured through SetConfig, SingleUse and
 * AddSequenceItem, queried through HasFired and started with Start. Each public method packs its
 * arguments into a stack array of JNI values and calls the Java method through the shared cache
 * _members. Strings become Java strings that are freed afterwards. Methods returning this class
 * wrap the Java result, so calls can be chained. For each overridable method, a lazily built
 * delegate routes Java calls into an n_ method that wraps the raw handles and calls the public
 * virtual member, so managed overrides are reached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Tip
{
    [Register("com/valsato/app/tip/MaterialShowcaseSequence", DoNotGenerateAcw = true)]
    public class MaterialShowcaseSequence : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-class cache of the Java class and its method IDs, looked up by keys of the form
        /// name.signature. Every key string below must match the Java signature exactly, or no
        /// method is found.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/tip/MaterialShowcaseSequence", typeof(MaterialShowcaseSequence));

        /// <summary>
        /// Callback delegates, one per overridable method. Each is built on first request by its
        /// Get…Handler method and kept in a static field, so the same delegate is reused and stays
        /// reachable after registration.
        /// </summary>
        private static Delegate cb_hasFired;
        private static Delegate cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_;
        private static Delegate cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        private static Delegate cb_setConfig_Lcom_valsato_app_tip_ShowcaseConfig_;
        private static Delegate cb_singleUse_Ljava_lang_String_;
        private static Delegate cb_start;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the cached peer type.
        /// </summary>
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

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
        /// managed type this binding stands for. When the runtime type is a managed subclass,
        /// Java.Interop can call the Java method nonvirtually against this class. That way, a base
        /// call from an override does not loop back into managed code.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// whether this peer takes over the given reference or only borrows it.
        /// </summary>
        protected MaterialShowcaseSequence(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/app/Activity;)V", "")]
        public unsafe MaterialShowcaseSequence(global::Android.App.Activity p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle is already bound, so construction never creates a second
            // Java object for this peer.
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on the stack only for this call. A null Activity is passed
            // to Java as IntPtr.Zero.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // StartCreateInstance obtains a Java object for GetType(), and SetHandle binds it and
            // takes over the local reference. FinishCreateInstance then completes construction
            // with the same arguments. All three steps must use one signature string.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/app/Activity;)V", GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/app/Activity;)V", this, args);
        }

        [Register(".ctor", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
        public unsafe MaterialShowcaseSequence(global::Android.App.Activity p0, string p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The managed string becomes a Java string held by a local reference that this
            // constructor owns. The finally block deletes it whether construction succeeds or
            // throws.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(native_p1);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/app/Activity;Ljava/lang/String;)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/app/Activity;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        /// <summary>
        /// Named in the Register attribute of HasFired; the runtime asks for it when a managed
        /// subclass overrides the property. The delegate is built once and then reused.
        /// </summary>
        private static Delegate GetHasFiredHandler()
        {
            if (cb_hasFired == null)
                cb_hasFired = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_HasFired));
            return cb_hasFired;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for the Java this pointer without
        /// taking over its reference and returns the managed HasFired value, so an override answers
        /// the Java call.
        /// </summary>
        private static bool n_HasFired(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasFired;
        }

        public virtual unsafe bool HasFired
        {
            [Register("hasFired", "()Z", "GetHasFiredHandler")]
            get
            {
                // The JNI type Z in the key is Java boolean, which maps to the bool returned here.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasFired.()Z", this, null);
            }
        }

        /// <summary>
        /// Handler for the three-argument AddSequenceItem. The Func type lists five IntPtr inputs
        /// (JNI env, Java this, view, two strings) plus the returned handle.
        /// </summary>
        private static Delegate GetAddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_AddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_));
            return cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for the three-argument overload. The view and both strings are read from
        /// references owned by the Java caller, so DoNotTransfer leaves them alone.
        /// </summary>
        private static IntPtr n_AddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            MaterialShowcaseSequence sequence = global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local reference, which the Java caller
            // then owns.
            return JNIEnv.ToLocalJniHandle(sequence.AddSequenceItem(view, p1, p2));
        }

        [Register("addSequenceItem", "(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", "GetAddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe MaterialShowcaseSequence AddSequenceItem(global::Android.Views.View p0, string p1, string p2)
        {
            // Both strings are converted to Java local references, which are deleted in finally
            // once the call returns or throws.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // Argument order must follow the Java signature: view first, then the two strings.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(native_p1);
                args[2] = new JniArgumentValue(native_p2);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addSequenceItem.(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", this, args);
                // TransferLocalRef hands the result's local reference to the returned peer, which
                // then owns it.
                return global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        /// <summary>
        /// Handler for the four-argument overload. Its Func has seven IntPtr type arguments: JNI
        /// env, Java this, four parameters and the returned handle.
        /// </summary>
        private static Delegate GetAddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_AddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
            return cb_addSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Same flow as the three-argument callback, with a third string read from a borrowed
        /// reference.
        /// </summary>
        private static IntPtr n_AddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            MaterialShowcaseSequence sequence = global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(sequence.AddSequenceItem(view, p1, p2, p3));
        }

        [Register("addSequenceItem", "(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", "GetAddSequenceItem_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe MaterialShowcaseSequence AddSequenceItem(global::Android.Views.View p0, string p1, string p2, string p3)
        {
            // Three Java strings are created here and all three are deleted in the finally block
            // after the call.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                // Index order matches the Java parameter order: view, then the three strings in
                // order p1, p2, p3.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(native_p1);
                args[2] = new JniArgumentValue(native_p2);
                args[3] = new JniArgumentValue(native_p3);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addSequenceItem.(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", this, args);
                return global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        /// <summary>
        /// Handler for SetConfig. An Action is used because the Java method returns void, so no
        /// handle goes back.
        /// </summary>
        private static Delegate GetSetConfig_Lcom_valsato_app_tip_ShowcaseConfig_Handler()
        {
            if (cb_setConfig_Lcom_valsato_app_tip_ShowcaseConfig_ == null)
                cb_setConfig_Lcom_valsato_app_tip_ShowcaseConfig_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetConfig_Lcom_valsato_app_tip_ShowcaseConfig_));
            return cb_setConfig_Lcom_valsato_app_tip_ShowcaseConfig_;
        }

        /// <summary>
        /// Wraps the Java config handle as a ShowcaseConfig peer without taking its reference and
        /// passes it to the managed SetConfig, so a subclass override receives it.
        /// </summary>
        private static void n_SetConfig_Lcom_valsato_app_tip_ShowcaseConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MaterialShowcaseSequence sequence = global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ShowcaseConfig config = global::Java.Lang.Object.GetObject<ShowcaseConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            sequence.SetConfig(config);
        }

        [Register("setConfig", "(Lcom/valsato/app/tip/ShowcaseConfig;)V", "GetSetConfig_Lcom_valsato_app_tip_ShowcaseConfig_Handler")]
        public virtual unsafe void SetConfig(global::Com.Valsato.App.Tip.ShowcaseConfig p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // No Java string is made here, so nothing has to be freed; the config's existing
            // handle is passed directly, or IntPtr.Zero for null.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setConfig.(Lcom/valsato/app/tip/ShowcaseConfig;)V", this, args);
        }

        private static Delegate GetSingleUse_Ljava_lang_String_Handler()
        {
            if (cb_singleUse_Ljava_lang_String_ == null)
                cb_singleUse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SingleUse_Ljava_lang_String_));
            return cb_singleUse_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for singleUse: the string is copied from a borrowed reference, and
        /// the returned sequence goes back as a new local reference.
        /// </summary>
        private static IntPtr n_SingleUse_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MaterialShowcaseSequence sequence = global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(sequence.SingleUse(p0));
        }

        [Register("singleUse", "(Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", "GetSingleUse_Ljava_lang_String_Handler")]
        public virtual unsafe MaterialShowcaseSequence SingleUse(string p0)
        {
            // The single Java string argument is freed in finally after singleUse returns or
            // throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("singleUse.(Ljava/lang/String;)Lcom/valsato/app/tip/MaterialShowcaseSequence;", this, args);
                // The Java result's local reference is taken over by the returned peer.
                return global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Handler for Start; built once, and only needed when a managed subclass overrides Start.
        /// </summary>
        private static Delegate GetStartHandler()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Start));
            return cb_start;
        }

        /// <summary>
        /// Wraps the Java this pointer without owning it and runs the managed Start, so an override
        /// handles a Java-side call.
        /// </summary>
        private static void n_Start(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<MaterialShowcaseSequence>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Start();
        }

        [Register("start", "()V", "GetStartHandler")]
        public virtual unsafe void Start()
        {
            // Calls Java start() with no arguments; there is no argument array and no return value
            // to convert.
            _members.InstanceMethods.InvokeVirtualVoidMethod("start.()V", this, null);
        }
    }
}
