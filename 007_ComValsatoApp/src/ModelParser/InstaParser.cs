/*
 * Exposes the Java class com/valsato/app/modelParser/InstaParser to managed code. ParseInstaModel
 * copies its string into a JNI local reference, calls the Java method parseInstaModel through
 * _members, and wraps the returned ArrayList as an IList of PhotoModel. The constructor builds the
 * Java object from a Context. The cached delegate from the handler routes Java calls back to a
 * managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.ModelParser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='InstaParser']"
	[global::Android.Runtime.Register ("com/valsato/app/modelParser/InstaParser", DoNotGenerateAcw=true)]
	public class InstaParser : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java class InstaParser; its name string must match the Java class for
		/// every lookup below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/modelParser/InstaParser", typeof (InstaParser));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference, with transfer deciding who owns it.
		/// </summary>
		protected InstaParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='InstaParser']/constructor[@name='InstaParser' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InstaParser (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Passes IntPtr.Zero when the context is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance, then SetHandle, then FinishCreateInstance: the handle is bound
			// between the two calls, and both use the same descriptor and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for parseInstaModel, null until the handler is first called.
		/// </summary>
		static Delegate cb_parseInstaModel_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Creates the wrapped delegate for n_ParseInstaModel_Ljava_lang_String_ once, then returns
		/// the cached one.
		/// </summary>
		static Delegate GetParseInstaModel_Ljava_lang_String_Handler ()
		{
			if (cb_parseInstaModel_Ljava_lang_String_ == null)
				cb_parseInstaModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseInstaModel_Ljava_lang_String_);
			return cb_parseInstaModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path. It finds the peer, converts the Java string, calls the virtual
		/// ParseInstaModel, and returns the PhotoModel list as a local JNI reference.
		/// </summary>
		static IntPtr n_ParseInstaModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.InstaParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.InstaParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.ParseInstaModel (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='InstaParser']/method[@name='parseInstaModel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseInstaModel", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseInstaModel_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> ParseInstaModel (string? p0)
		{
			// The argument's Java string is a local reference that the finally block deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Method key: name parseInstaModel plus the String-to-ArrayList descriptor.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseInstaModel.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef makes the JavaList wrapper responsible for the returned
				// reference.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument reference even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
