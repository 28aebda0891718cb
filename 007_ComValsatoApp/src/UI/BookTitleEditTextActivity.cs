/*
 * Exposes the Java class com/valsato/app/ui/BookTitleEditTextActivity to C# as a peer type that
 * implements the alert-dialog click callback. Calls made from C# to OnNegativeButtonClick or
 * OnPositiveButtonClick are packed into JNI arguments and sent on as virtual Java calls. Java
 * calls into the same methods arrive through the static n_ methods, which find the managed peer
 * and invoke the virtual C# method, so a C# override sees them. The handler getters named in each
 * Register attribute build those callback delegates lazily, and every member lookup goes through
 * the one static _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='BookTitleEditTextActivity']"
	[global::Android.Runtime.Register ("com/valsato/app/ui/BookTitleEditTextActivity", DoNotGenerateAcw=true)]
	public class BookTitleEditTextActivity : global::Com.Valsato.App.UI.BaseActivity, global::Com.Valsato.App.Core.BookAlertDialog.IOnAlertDialogItemClick {
		/// <summary>
		/// Single per-type table that resolves the Java class and caches its method IDs; class_ref,
		/// JniPeerMembers, ThresholdClass and ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/ui/BookTitleEditTextActivity", typeof (BookTitleEditTextActivity));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and transfer states whether this peer takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		protected BookTitleEditTextActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_onNegativeButtonClick_I;
		static Delegate cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnNegativeButtonClick_IHandler ()
		{
			// The delegate is built on first request and cached in the static field, so later
			// requests return the same instance.
			if (cb_onNegativeButtonClick_I == null)
				cb_onNegativeButtonClick_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnNegativeButtonClick_I);
			return cb_onNegativeButtonClick_I;
		}

		static void n_OnNegativeButtonClick_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because the handle belongs to the incoming JNI call, and the
			// lookup must not release it.
			global::Com.Valsato.App.UI.BookTitleEditTextActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.BookTitleEditTextActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnNegativeButtonClick (p0);
		}
#pragma warning restore 0169

		static Delegate GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler ()
		{
			if (cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ == null)
				cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_);
			return cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
		}

		static void n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.UI.BookTitleEditTextActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.BookTitleEditTextActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a .NET string, and the caller keeps ownership of
			// native_p1.
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnPositiveButtonClick (p0, p1, p2, p3);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='BookTitleEditTextActivity']/constructor[@name='BookTitleEditTextActivity' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BookTitleEditTextActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, a Java object already backs this peer, so a second one
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new local reference is handed to this peer with TransferLocalRef, so the
				// peer owns it from here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Android.Runtime.RegisterAttribute ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
		public unsafe virtual void OnNegativeButtonClick (int p0)
		{
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onNegativeButtonClick.(I)V", this, __args);
		}

		[Android.Runtime.RegisterAttribute ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
		public unsafe virtual void OnPositiveButtonClick (int p0, string p1, int p2, global::Java.Lang.Object p3)
		{
			// NewString creates a local JNI reference that the finally block deletes, even when
			// the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// A null p3 is sent as a null Java reference (IntPtr.Zero) and not dereferenced.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
					// The key joins the method name with its JNI signature: int, String, int,
					// Object, returning void.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onPositiveButtonClick.(ILjava/lang/String;ILjava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
