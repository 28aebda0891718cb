/*
 * Exposes the Java class com/valsato/app/modelParser/GoogleParser to managed code. Its two parse
 * methods each copy a string into a JNI local reference, call the Java method through _members,
 * and wrap the returned ArrayList as an IList of AlbumListModel or PhotoModel. The constructor
 * builds the Java object from a Context in the same start, set-handle, finish order used by the
 * other parser wrappers. Cached delegates from the Get…Handler methods route Java calls back to
 * managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.ModelParser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='GoogleParser']"
	[global::Android.Runtime.Register ("com/valsato/app/modelParser/GoogleParser", DoNotGenerateAcw=true)]
	public class GoogleParser : global::Java.Lang.Object {
		/// <summary>
		/// Peer table keyed by the Java class name GoogleParser. All member lookups in this class
		/// go through it, so the string must match the Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/modelParser/GoogleParser", typeof (GoogleParser));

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
		/// Attaches this wrapper to an existing Java object; no Java constructor runs.
		/// </summary>
		protected GoogleParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='GoogleParser']/constructor[@name='GoogleParser' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GoogleParser (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null Context becomes a null Java reference instead of an error.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The new Java reference must be bound by SetHandle before FinishCreateInstance runs
			// with the same (Context)V descriptor and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for parseFacebookAlbum on this class. It is separate from the same-named
		/// field in FacebookParser because each static field belongs to its own type.
		/// </summary>
		static Delegate cb_parseFacebookAlbum_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Returns the cached delegate and creates it on first use; the Register attribute below
		/// names this method as the connector.
		/// </summary>
		static Delegate GetParseFacebookAlbum_Ljava_lang_String_Handler ()
		{
			if (cb_parseFacebookAlbum_Ljava_lang_String_ == null)
				cb_parseFacebookAlbum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseFacebookAlbum_Ljava_lang_String_);
			return cb_parseFacebookAlbum_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side calls to parseFacebookAlbum land here for managed subclasses. The peer is
		/// looked up without ownership, the string is converted, and the AlbumListModel list
		/// returns as a local JNI reference.
		/// </summary>
		static IntPtr n_ParseFacebookAlbum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.GoogleParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.GoogleParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.ToLocalJniHandle (__this.ParseFacebookAlbum (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='GoogleParser']/method[@name='parseFacebookAlbum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseFacebookAlbum", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseFacebookAlbum_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Albums.AlbumListModel> ParseFacebookAlbum (string? p0)
		{
			// Java string copy held as a local reference until the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The name-plus-descriptor key must match the Java method: String in, ArrayList
				// out.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseFacebookAlbum.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef gives the result reference to the JavaList wrapper rather than
				// deleting it here.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both return and exception, so the argument reference never outlives the
				// call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for parseGoogleAlbumPhotoData, filled by its handler.
		/// </summary>
		static Delegate cb_parseGoogleAlbumPhotoData_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetParseGoogleAlbumPhotoData_Ljava_lang_String_Handler ()
		{
			if (cb_parseGoogleAlbumPhotoData_Ljava_lang_String_ == null)
				cb_parseGoogleAlbumPhotoData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseGoogleAlbumPhotoData_Ljava_lang_String_);
			return cb_parseGoogleAlbumPhotoData_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback path for parseGoogleAlbumPhotoData. It dispatches to the virtual managed method
		/// so an override in a subclass is the one that runs.
		/// </summary>
		static IntPtr n_ParseGoogleAlbumPhotoData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.GoogleParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.GoogleParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.ParseGoogleAlbumPhotoData (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='GoogleParser']/method[@name='parseGoogleAlbumPhotoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseGoogleAlbumPhotoData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseGoogleAlbumPhotoData_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> ParseGoogleAlbumPhotoData (string? p0)
		{
			// Local reference for the string argument, released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseGoogleAlbumPhotoData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The PhotoModel list stays backed by the Java ArrayList; reads go through the
				// wrapper.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
