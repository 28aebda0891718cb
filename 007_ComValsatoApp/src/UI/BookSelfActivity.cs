/*
 * Lets managed code read and write the static fields of a Java activity class and call its click,
 * database-result and tips callbacks through JNI, and lets Java calls to those callbacks reach
 * managed code. Each callback has three parts. A static Get…Handler builds and caches a delegate.
 * A static n_ function turns the raw JNI handles back into managed objects and calls the public
 * virtual method. That public method packs its arguments and invokes the Java method virtually.
 * Every field and method lookup goes through the one shared _members table, keyed by
 * name-and-signature strings.
 */
using System;
using System.Text;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Com.Valsato.App.Interfaces;

namespace Com.Valsato.App.UI
{
    [Register("com/valsato/app/ui/BookSelfActivity", DoNotGenerateAcw = true)]
    public class bookSelfActivity : BaseActivity, Android.Views.View.IOnClickListener, INotifyDBListener, ITipsListener
    {
        /// <summary>
        /// Keyed by the Java class path, so every member string below must match that class's Java
        /// declarations exactly, or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookSelfActivity", typeof(bookSelfActivity));

        /// <summary>
        /// One cached delegate per callback, filled on first request by the matching Get…Handler
        /// and reused afterwards.
        /// </summary>
        private static Delegate cb_onClick_Landroid_view_View_;
        private static Delegate cb_onDBError_Ljava_lang_String_I;
        private static Delegate cb_onDBSucess_Ljava_lang_String_I;
        private static Delegate cb_onTipsButtonClick_IZ;

        [Register("bookSelfActivity")]
        public static bookSelfActivity BookSelfActivity
        {
            get
            {
                // The field read yields a local reference, and TransferLocalRef hands it to
                // GetObject, which takes ownership of releasing it.
                var reference = _members.StaticFields.GetObjectValue("bookSelfActivity.Lcom/valsato/app/ui/BookSelfActivity;");
                return Java.Lang.Object.GetObject<bookSelfActivity>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The value is turned into a new local JNI reference just for the write. The
                // finally block deletes it so that repeated sets do not pile up local references.
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("bookSelfActivity.Lcom/valsato/app/ui/BookSelfActivity;", new JniObjectReference(nativeValue));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        [Register("indexOfAuto")]
        public static int IndexOfAuto
        {
            // The int fields pass by value with the "name.I" signature, so unlike the object field
            // they need no reference cleanup.
            get { return _members.StaticFields.GetInt32Value("indexOfAuto.I"); }
            set { _members.StaticFields.SetValue("indexOfAuto.I", value); }
        }

        [Register("indexOfManual")]
        public static int IndexOfManual
        {
            get { return _members.StaticFields.GetInt32Value("indexOfManual.I"); }
            set { _members.StaticFields.SetValue("indexOfManual.I", value); }
        }

        [Register("topOfAuto")]
        public static int TopOfAuto
        {
            get { return _members.StaticFields.GetInt32Value("topOfAuto.I"); }
            set { _members.StaticFields.SetValue("topOfAuto.I", value); }
        }

        [Register("topOfManual")]
        public static int TopOfManual
        {
            get { return _members.StaticFields.GetInt32Value("topOfManual.I"); }
            set { _members.StaticFields.SetValue("topOfManual.I", value); }
        }

        internal static IntPtr class_ref
        {
            // The raw JNI handle of the Java class that _members resolved from the class path.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// These report this wrapper's Java class handle and managed type to the base class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, adopting its handle with the caller's ownership
        /// instead of creating a new instance.
        /// </summary>
        protected bookSelfActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe bookSelfActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this peer, so creating
            // another would leave one unbound.
            if (Handle != IntPtr.Zero)
                return;

            // Creation runs in three steps: allocate via the no-argument "()V" constructor for the
            // runtime type, bind the handle to this peer, then finish construction. The order must
            // stay start, bind, finish.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            // The delegate is built on first use only, and later calls return the same instance.
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
            return cb_onClick_Landroid_view_View_;
        }

        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both handles belong to the incoming JNI call, so DoNotTransfer wraps them without
            // taking ownership or freeing them.
            var self = Java.Lang.Object.GetObject<bookSelfActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnClick(view);
        }

        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(Android.Views.View p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null view is sent as a zero handle, which Java receives as null.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // Dispatched virtually, so the most derived implementation of onClick runs.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
        }

        private static Delegate GetOnDBError_Ljava_lang_String_IHandler()
        {
            if (cb_onDBError_Ljava_lang_String_I == null)
                cb_onDBError_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int>(n_OnDBError_Ljava_lang_String_I));
            return cb_onDBError_Ljava_lang_String_I;
        }

        private static void n_OnDBError_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var self = Java.Lang.Object.GetObject<bookSelfActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string, and the int status is passed
            // through unchanged.
            string message = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnDBError(message, p1);
        }

        [Register("onDBError", "(Ljava/lang/String;I)V", "GetOnDBError_Ljava_lang_String_IHandler")]
        public virtual unsafe void OnDBError(string p0, int p1)
        {
            // The managed string is copied into a new local Java string that exists only for this
            // call. The finally block deletes it even if the Java method throws.
            IntPtr nativeString = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeString);
                args[1] = new JniArgumentValue(p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDBError.(Ljava/lang/String;I)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeString);
            }
        }

        /// <summary>
        /// Same lazy caching as the other handlers. The member name's spelling must stay as
        /// registered, or the lookup by name fails.
        /// </summary>
        private static Delegate GetOnDBSucess_Ljava_lang_String_IHandler()
        {
            if (cb_onDBSucess_Ljava_lang_String_I == null)
                cb_onDBSucess_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int>(n_OnDBSucess_Ljava_lang_String_I));
            return cb_onDBSucess_Ljava_lang_String_I;
        }

        private static void n_OnDBSucess_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var self = Java.Lang.Object.GetObject<bookSelfActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same marshalling as the error path: the copied message and the unchanged int go to
            // OnDBSucess.
            string message = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnDBSucess(message, p1);
        }

        [Register("onDBSucess", "(Ljava/lang/String;I)V", "GetOnDBSucess_Ljava_lang_String_IHandler")]
        public virtual unsafe void OnDBSucess(string p0, int p1)
        {
            // Released in the finally block, as in OnDBError, to keep the local reference table
            // from growing.
            IntPtr nativeString = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeString);
                args[1] = new JniArgumentValue(p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDBSucess.(Ljava/lang/String;I)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeString);
            }
        }

        private static Delegate GetOnTipsButtonClick_IZHandler()
        {
            if (cb_onTipsButtonClick_IZ == null)
                cb_onTipsButtonClick_IZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, bool>(n_OnTipsButtonClick_IZ));
            return cb_onTipsButtonClick_IZ;
        }

        /// <summary>
        /// Only primitives cross here, so apart from the peer itself nothing needs converting.
        /// </summary>
        private static void n_OnTipsButtonClick_IZ(IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            var self = Java.Lang.Object.GetObject<bookSelfActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnTipsButtonClick(p0, p1);
        }

        [Register("onTipsButtonClick", "(IZ)V", "GetOnTipsButtonClick_IZHandler")]
        public virtual unsafe void OnTipsButtonClick(int p0, bool p1)
        {
            // The int and the bool fill two slots in "(IZ)" signature order; swapping them would
            // mismatch the Java method's parameters.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTipsButtonClick.(IZ)V", this, args);
        }
    }
}
