/*
 * Wraps the Java dialog class com/valsato/app/core/SocialDailog, which extends the AppCompat
 * AlertDialog, so that managed code can construct it. No methods of its own are bound, so its
 * behaviour comes through the AlertDialog base type. Three constructors create a Java object; two
 * of them are protected and so reachable only from subclasses. The handle constructor only wraps
 * an object Java already made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Core
{
    [global::Android.Runtime.Register ("com/valsato/app/core/SocialDailog", DoNotGenerateAcw=true)]
    public class SocialDailog : global::AndroidX.AppCompat.App.AlertDialog {
        /// <summary>
        /// Lookup table for this Java class, shared by all instances. Each constructor below
        /// resolves its Java constructor through it by JNI signature.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/SocialDailog", typeof (SocialDailog));

        /// <summary>
        /// The new modifier hides the AlertDialog class_ref, so code in this type gets the
        /// SocialDailog class handle.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Threshold members name this Java class and managed type for the runtime's dispatch
        /// checks on subclasses.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java dialog without running any Java constructor.
        /// </summary>
        protected SocialDailog (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SocialDailog']/constructor[@name='SocialDailog' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.DialogInterface.OnCancelListener']]"
        [Register (".ctor", "(Landroid/content/Context;ZLandroid/content/DialogInterface$OnCancelListener;)V", "")]
        protected unsafe SocialDailog (global::Android.Content.Context? p0, bool p1, global::Android.Content.IDialogInterfaceOnCancelListener? p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when the handle is already set, as when Java built the object
            // first.
            if (Handle != global::System.IntPtr.Zero)
                return;

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // p1 becomes a JNI boolean, matching the Z in the signature. A null listener on the
            // next line becomes a zero handle.
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
            // StartCreateInstance targets GetType(), so a managed subclass gets its own Java type.
            // SetHandle and FinishCreateInstance must use the same signature.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;ZLandroid/content/DialogInterface$OnCancelListener;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;ZLandroid/content/DialogInterface$OnCancelListener;)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SocialDailog']/constructor[@name='SocialDailog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [Register (".ctor", "(Landroid/content/Context;I)V", "")]
        protected unsafe SocialDailog (global::Android.Content.Context? p0, int p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;I)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;I)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SocialDailog']/constructor[@name='SocialDailog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe SocialDailog (global::Android.Content.Context? p0, string? p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The string becomes a local reference owned by this constructor. It is released in
            // finally whether creation succeeds or throws.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // The string slot must be filled before this call, because the Java constructor
                // reads it.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
            }
        }
    }
}
