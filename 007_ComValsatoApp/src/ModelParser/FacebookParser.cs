/*
 * Exposes the Java class com/valsato/app/modelParser/FacebookParser to managed code. Each managed
 * parse method packs its string argument into a JNI local reference and calls the Java method of
 * the same lower-camel name through the shared _members table. It then wraps the returned
 * java.util.ArrayList as an IList of PhotoModel, AlbumListModel or FacebookAlbumModel. The public
 * constructor uses the same table to build the Java object. In the other direction, each
 * Get…Handler hands out a cached delegate whose n_ method lets Java reach an override of the
 * matching virtual method in a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.ModelParser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='FacebookParser']"
	[global::Android.Runtime.Register ("com/valsato/app/modelParser/FacebookParser", DoNotGenerateAcw=true)]
	public class FacebookParser : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type. Every constructor and method call below
		/// looks up its Java member through this one static table, so the name string must match
		/// the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/modelParser/FacebookParser", typeof (FacebookParser));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer table as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the shared member table, so inherited machinery resolves
		/// Java members through it rather than through a per-instance lookup.
		/// </summary>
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
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether this wrapper takes over the given reference.
		/// </summary>
		protected FacebookParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='FacebookParser']/constructor[@name='FacebookParser' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe FacebookParser (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so the
			// constructor stops rather than building a second one.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context reaches the Java constructor as a null reference (IntPtr.Zero) and is
			// not rejected here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creation is split into steps. StartCreateInstance yields the new Java reference, and
			// SetHandle binds it to this wrapper and takes over the local reference. Only then
			// does FinishCreateInstance run with the same descriptor and arguments. The descriptor
			// (Context)V must match a Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate; it stays null until
		/// GetParseAlbumPhotoData_Ljava_lang_String_Handler is first called.
		/// </summary>
		static Delegate cb_parseAlbumPhotoData_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Named as the connector in the Register attribute on ParseAlbumPhotoData. It wraps
		/// n_ParseAlbumPhotoData_Ljava_lang_String_ on the first call and returns that same
		/// delegate afterwards.
		/// </summary>
		static Delegate GetParseAlbumPhotoData_Ljava_lang_String_Handler ()
		{
			if (cb_parseAlbumPhotoData_Ljava_lang_String_ == null)
				cb_parseAlbumPhotoData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseAlbumPhotoData_Ljava_lang_String_);
			return cb_parseAlbumPhotoData_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls parseAlbumPhotoData on an object backed by a managed subclass. It
		/// finds the managed peer of native__this without taking ownership, turns the Java string
		/// into a .NET string, and calls the virtual method so an override is used. The result goes
		/// back as a new local JNI reference for Java.
		/// </summary>
		static IntPtr n_ParseAlbumPhotoData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.FacebookParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.FacebookParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.ParseAlbumPhotoData (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='FacebookParser']/method[@name='parseAlbumPhotoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseAlbumPhotoData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseAlbumPhotoData_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> ParseAlbumPhotoData (string? p0)
		{
			// Creates a Java copy of the string as a local reference. The finally block releases
			// it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The key joins the Java method name with its JNI descriptor: one String in, an
				// ArrayList out. If either part differs from the Java class, the lookup cannot
				// find the method.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseAlbumPhotoData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef gives the returned local reference to the JavaList wrapper, so
				// it is not deleted here. The caller reads the Java list's items through the IList
				// view.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for parseFacebookAlbum, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_parseFacebookAlbum_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Connector named in the Register attribute on ParseFacebookAlbum; it creates the delegate
		/// at most once per null check and then reuses it.
		/// </summary>
		static Delegate GetParseFacebookAlbum_Ljava_lang_String_Handler ()
		{
			if (cb_parseFacebookAlbum_Ljava_lang_String_ == null)
				cb_parseFacebookAlbum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseFacebookAlbum_Ljava_lang_String_);
			return cb_parseFacebookAlbum_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for parseFacebookAlbum. It gets the peer and converts the string,
		/// then calls the virtual method and returns the AlbumListModel list as a local JNI
		/// reference.
		/// </summary>
		static IntPtr n_ParseFacebookAlbum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.FacebookParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.FacebookParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.ToLocalJniHandle (__this.ParseFacebookAlbum (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='FacebookParser']/method[@name='parseFacebookAlbum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseFacebookAlbum", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseFacebookAlbum_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Albums.AlbumListModel> ParseFacebookAlbum (string? p0)
		{
			// Local reference for the argument, freed in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Uses the same String-to-ArrayList descriptor as the other parse methods; only
				// the name part of the key selects the Java method.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseFacebookAlbum.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The wrapper owns the returned reference from here on; the list's element type is
				// AlbumListModel.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for parseFacebookData, null until first requested.
		/// </summary>
		static Delegate cb_parseFacebookData_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetParseFacebookData_Ljava_lang_String_Handler ()
		{
			if (cb_parseFacebookData_Ljava_lang_String_ == null)
				cb_parseFacebookData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseFacebookData_Ljava_lang_String_);
			return cb_parseFacebookData_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse call path for parseFacebookData. It converts native_p0 to a string, runs the
		/// managed virtual method, and hands Java a local reference to the FacebookAlbumModel list.
		/// </summary>
		static IntPtr n_ParseFacebookData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.ModelParser.FacebookParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.FacebookParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Facebook.FacebookAlbumModel>.ToLocalJniHandle (__this.ParseFacebookData (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='FacebookParser']/method[@name='parseFacebookData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseFacebookData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParseFacebookData_Ljava_lang_String_Handler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Facebook.FacebookAlbumModel> ParseFacebookData (string? p0)
		{
			// The string reference lives only for this call and is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Looks up parseFacebookData by name and descriptor in the shared table and
				// invokes it on this object's Java peer.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseFacebookData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Facebook.FacebookAlbumModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
