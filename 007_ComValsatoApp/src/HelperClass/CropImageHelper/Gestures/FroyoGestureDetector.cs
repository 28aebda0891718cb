/*
 * Gives C# access to a Java detector that adds a pinch-scale detector to EclairGestureDetector's
 * pointer tracking. The detector itself is a Java field, and this class reaches it through JNI by
 * field name and type signature. Reading the field wraps the returned reference in a managed
 * object. Writing it passes a short-lived local reference. The constructor follows the same
 * create-unless-already-bound path as its parent. Only this class's _members table is used, so
 * lookups target the subclass's Java path.
 */
using Android.Views;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using System;

namespace Com.Valsato.App.HelperClass.CropImageHelper.Gestures
{
    [Register ("com/valsato/app/helperClass/cropImageHelper/gestures/FroyoGestureDetector", DoNotGenerateAcw = true)]
    public class FroyoGestureDetector : EclairGestureDetector
    {

        [Register ("mDetector")]
        protected ScaleGestureDetector MDetector {
            get {
                var __v = _members.InstanceFields.GetObjectValue ("mDetector.Landroid/view/ScaleGestureDetector;", this);
                // TransferLocalRef gives the local reference from the field read to the wrapper,
                // so nothing here has to delete it.
                return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The local reference lives only for the field write and is deleted in finally,
                // even when SetValue throws, so references are not left behind on repeated sets.
                var native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mDetector.Landroid/view/ScaleGestureDetector;", this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        /// <summary>
        /// This table shadows the parent's, and every member in this class uses it so that lookups
        /// name this Java class.
        /// </summary>
        internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valsato/app/helperClass/cropImageHelper/gestures/FroyoGestureDetector", typeof (FroyoGestureDetector));

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object it already has, with transfer deciding
        /// reference ownership.
        /// </summary>
        protected FroyoGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe FroyoGestureDetector (global::Android.Content.Context p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a handle is already set, the Java object exists and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            // The handle is bound to this peer between the start and finish calls, and the peer
            // takes ownership of the local reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
        }

    }
}
