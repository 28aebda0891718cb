/*
 * Exposes a Java gesture-detector class to C# as a managed peer that extends
 * CupcakeGestureDetector. Its active pointer id and index live in the Java object and are read and
 * written through JNI by field name and type signature. The public constructor creates the
 * matching Java instance. Every JNI lookup goes through the static _members table, keyed by this
 * class's Java path, which also supplies the threshold class and type.
 */
using Android.Views;
using Android.Content;
using Android.Runtime;
using System;
using Java.Interop;
using Android.OS;

namespace Com.Valsato.App.HelperClass.CropImageHelper.Gestures
{
    [Register ("com/valsato/app/helperClass/cropImageHelper/gestures/EclairGestureDetector", DoNotGenerateAcw = true)]
    public class EclairGestureDetector : CupcakeGestureDetector
    {

        [Register ("INVALID_POINTER_ID")]
        protected const int InvalidPointerId = -1;

        [Register ("mActivePointerId")]
        protected int MActivePointerId {
            // Each access crosses JNI, and the ".I" suffix marks a Java int field, so the value
            // always comes from the live Java field and is never cached in C#.
            get { return _members.InstanceFields.GetInt32Value ("mActivePointerId.I", this); }
            set { _members.InstanceFields.SetValue ("mActivePointerId.I", this, value); }
        }

        [Register ("mActivePointerIndex")]
        protected int MActivePointerIndex {
            get { return _members.InstanceFields.GetInt32Value ("mActivePointerIndex.I", this); }
            set { _members.InstanceFields.SetValue ("mActivePointerIndex.I", this, value); }
        }

        internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        /// <summary>
        /// Each class in the hierarchy keeps its own table, so field and constructor lookups
        /// resolve against this class's Java path and not its parent's.
        /// </summary>
        internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valsato/app/helperClass/cropImageHelper/gestures/EclairGestureDetector", typeof (EclairGestureDetector));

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
        /// Wraps an existing Java object, and transfer decides whether this peer takes ownership of
        /// the reference.
        /// </summary>
        protected EclairGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe EclairGestureDetector (global::Android.Content.Context p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, so building a second one is
            // skipped.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null context reaches Java as a null reference.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            // The new local reference is handed to this peer before FinishCreateInstance, which
            // needs the peer bound to its Java object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
        }

    }
}
