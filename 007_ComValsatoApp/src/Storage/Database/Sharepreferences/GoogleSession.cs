/*
 * Lets managed code call a Java class over JNI: two string getters, a reset method and a store
 * method taking two strings. Managed calls go through the shared _members table, which resolves
 * each Java method by its "name.signature" key and invokes it on the handle a constructor binds.
 * Strings cross as JNI local references that are created, converted and released around each call.
 * Each n_ method is the reverse path: Java calls it on a managed subclass, and it maps the native
 * this to its wrapper and calls the virtual member.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Storage.Database.Sharepreferences {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']"
	[global::Android.Runtime.Register ("com/valsato/app/storage/Database/sharepreferences/GoogleSession", DoNotGenerateAcw=true)]
	public class GoogleSession : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache that resolves this Java class by name and holds the method IDs looked up
		/// by the __id keys below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/storage/Database/sharepreferences/GoogleSession", typeof (GoogleSession));

		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java object for the runtime; transfer decides who owns javaReference.
		/// </summary>
		protected GoogleSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']/constructor[@name='GoogleSession' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GoogleSession (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already bound, so no second Java object is created
			// for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for the runtime type, then SetHandle binds it before the
			// Java constructor runs in FinishCreateInstance, so callbacks made during construction
			// find this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached, lazily built delegate for the getAccessToken callback; one instance serves every
		/// registration.
		/// </summary>
		static Delegate cb_getAccessToken;
#pragma warning disable 0169
		static Delegate GetGetAccessTokenHandler ()
		{
			if (cb_getAccessToken == null)
				cb_getAccessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccessToken);
			return cb_getAccessToken;
		}

		static IntPtr n_GetAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property and returns it to Java as a new Java string reference.
			return JNIEnv.NewString (__this.AccessToken);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']/method[@name='getAccessToken' and count(parameter)=0]"
		public virtual unsafe string AccessToken {
			[Register ("getAccessToken", "()Ljava/lang/String;", "GetGetAccessTokenHandler")]
			get {
				const string __id = "getAccessToken.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string and frees its local reference; a null Java value
					// gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getGoogleSelectedAccount;
#pragma warning disable 0169
		static Delegate GetGetGoogleSelectedAccountHandler ()
		{
			if (cb_getGoogleSelectedAccount == null)
				cb_getGoogleSelectedAccount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleSelectedAccount);
			return cb_getGoogleSelectedAccount;
		}

		static IntPtr n_GetGoogleSelectedAccount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the AccessToken callback, for getGoogleSelectedAccount.
			return JNIEnv.NewString (__this.GoogleSelectedAccount);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']/method[@name='getGoogleSelectedAccount' and count(parameter)=0]"
		public virtual unsafe string GoogleSelectedAccount {
			[Register ("getGoogleSelectedAccount", "()Ljava/lang/String;", "GetGetGoogleSelectedAccountHandler")]
			get {
				const string __id = "getGoogleSelectedAccount.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts and releases the returned Java string as AccessToken does.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_resetAccessToken;
#pragma warning disable 0169
		static Delegate GetResetAccessTokenHandler ()
		{
			if (cb_resetAccessToken == null)
				cb_resetAccessToken = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetAccessToken);
			return cb_resetAccessToken;
		}

		static void n_ResetAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetAccessToken ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']/method[@name='resetAccessToken' and count(parameter)=0]"
		[Register ("resetAccessToken", "()V", "GetResetAccessTokenHandler")]
		public virtual unsafe void ResetAccessToken ()
		{
			const string __id = "resetAccessToken.()V";
			try {
				// No arguments and no result, matching "()V".
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_storeAccessToken_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStoreAccessToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_storeAccessToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_storeAccessToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreAccessToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_storeAccessToken_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_StoreAccessToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.GoogleSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both Java strings are copied without taking ownership, since their references belong
			// to the Java caller; each may be null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so that a managed override receives the converted strings.
			__this.StoreAccessToken (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='GoogleSession']/method[@name='storeAccessToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("storeAccessToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetStoreAccessToken_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void StoreAccessToken (string p0, string p1)
		{
			const string __id = "storeAccessToken.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both references are created before the try, so the finally can release them after
			// the call.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				// Two stack slots in the order given by the signature: p0 first, then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees both local references on every exit, including when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
