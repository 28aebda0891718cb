/*
 * Exposes the Java class com/valsato/app/tip/FadeAnimationFactory to managed code as a peer that
 * offers only construction. Each member either reads the Java class from the shared member cache
 * or creates and binds a new Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Tip
{
    [Register("com/valsato/app/tip/FadeAnimationFactory", DoNotGenerateAcw = true)]
    public class FadeAnimationFactory : global::Java.Lang.Object
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/tip/FadeAnimationFactory", typeof(FadeAnimationFactory));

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

        protected FadeAnimationFactory(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe FadeAnimationFactory()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle is already bound, so this constructor never makes a
            // second Java object for the same peer.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for GetType() with the no-argument signature, binds it here
            // while taking over the local reference, then finishes construction with the same
            // signature string.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
