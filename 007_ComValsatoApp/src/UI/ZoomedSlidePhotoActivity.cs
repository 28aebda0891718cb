/*
 * Wraps the Java activity com/valsato/app/ui/ZoomedSlidePhotoActivity, which extends BaseActivity
 * and acts as a click listener. Two static Button fields of the Java class are read and written
 * through JNI on each access. OnClick forwards to the Java onClick. A cached callback delegate
 * lets Java clicks reach a managed override.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Java.Interop;

namespace Com.Valsato.App.UI
{
    [Register("com/valsato/app/ui/ZoomedSlidePhotoActivity", DoNotGenerateAcw = true)]
    public class ZoomedSlidePhotoActivity : BaseActivity, global::Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Cache of the Java class, its method IDs and its static field IDs, keyed by name and JNI
        /// signature.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/ZoomedSlidePhotoActivity", typeof(ZoomedSlidePhotoActivity));

        /// <summary>
        /// Callback delegate for onClick, built on first request and reused after that.
        /// </summary>
        private static Delegate cb_onClick_Landroid_view_View_;

        [Register("main_toolbar_title")]
        public static Button MainToolbarTitle
        {
            get
            {
                // GetObjectValue returns a new local reference, and TransferLocalRef gives it to
                // the wrapper, so no reference is left behind on each read.
                return global::Java.Lang.Object.GetObject<Button>(_members.StaticFields.GetObjectValue("main_toolbar_title.Landroid/widget/Button;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The value is turned into a local reference only for this write; the Java field
                // keeps its own reference, so the local one is deleted in finally.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("main_toolbar_title.Landroid/widget/Button;", new JniObjectReference(handle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        [Register("select_deselect_Image")]
        public static Button SelectDeselectImage
        {
            get
            {
                // Read the same way as MainToolbarTitle, with the key naming the field and the
                // Button type.
                return global::Java.Lang.Object.GetObject<Button>(_members.StaticFields.GetObjectValue("select_deselect_Image.Landroid/widget/Button;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Same write path as MainToolbarTitle: a temporary local reference is made, stored
                // into the Java field, then deleted.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("select_deselect_Image.Landroid/widget/Button;", new JniObjectReference(handle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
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

        /// <summary>
        /// Lets the runtime wrap an activity that Java already created, with transfer deciding
        /// whether the reference is taken over.
        /// </summary>
        protected ZoomedSlidePhotoActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ZoomedSlidePhotoActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early if a handle is already bound, so no second Java activity object is
            // created for this peer.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for GetType(), binds it while taking over the local
            // reference, then finishes construction with the same signature.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Named in OnClick's Register attribute; used when a managed subclass overrides OnClick.
        /// </summary>
        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Both handles are borrowed from the Java caller, so neither wrapper takes ownership
        /// before the managed OnClick runs.
        /// </summary>
        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ZoomedSlidePhotoActivity activity = global::Java.Lang.Object.GetObject<ZoomedSlidePhotoActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            activity.OnClick(view);
        }

        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(global::Android.Views.View p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // Passes the clicked view's handle, or IntPtr.Zero for null, to the Java onClick.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
        }
    }
}
