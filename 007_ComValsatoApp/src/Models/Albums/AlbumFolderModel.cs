/*
 * Exposes a Java model object holding two strings, an album name and a photo path, as a managed
 * wrapper whose properties forward each get and set across JNI to the Java getters and setters.
 * Calls also flow the other way: each accessor's Register attribute names a handler method that
 * lazily builds and caches a delegate to a static n_ callback, which finds the managed peer and
 * reads or writes the same property. All members share the static _members binding, which resolves
 * the Java class and its methods by name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Albums
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.albums']/class[@name='AlbumFolderModel']"
	[Register ("com/valsato/app/models/albums/AlbumFolderModel", DoNotGenerateAcw=true)]
	public class AlbumFolderModel : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the delegate built by GetGetAlbumNameHandler; it stays null until Java first
		/// asks for the callback and is then reused for every later request.
		/// </summary>
		static Delegate cb_getAlbumName;
		static Delegate cb_setAlbumName_Ljava_lang_String_;

#pragma warning disable 0169

		static Delegate GetGetAlbumNameHandler ()
		{
			if (cb_getAlbumName == null)
				cb_getAlbumName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlbumName);
			return cb_getAlbumName;
		}

		/// <summary>
		/// Runs when Java calls getAlbumName on an object with a managed peer: DoNotTransfer leaves
		/// the caller's reference alone, and the managed string is copied into a new Java string
		/// returned to the caller.
		/// </summary>
		static IntPtr n_GetAlbumName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Albums.AlbumFolderModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Albums.AlbumFolderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AlbumName);
		}

		static Delegate GetSetAlbumName_Ljava_lang_String_Handler ()
		{
			if (cb_setAlbumName_Ljava_lang_String_ == null)
				cb_setAlbumName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAlbumName_Ljava_lang_String_);
			return cb_setAlbumName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setAlbumName: the Java string argument is copied into a managed
		/// string without taking its reference, then assigned through the virtual property, so an
		/// override in a managed subclass receives it.
		/// </summary>
		static void n_SetAlbumName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Albums.AlbumFolderModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Albums.AlbumFolderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AlbumName = p0;
		}

#pragma warning restore 0169

		static Delegate cb_getPhotoPath;
		static Delegate cb_setPhotoPath_Ljava_lang_String_;

#pragma warning disable 0169

		/// <summary>
		/// Same lazy-cache pattern as the album name handlers, here for the photo path getter; the
		/// setter pair below mirrors the album name setter.
		/// </summary>
		static Delegate GetGetPhotoPathHandler ()
		{
			if (cb_getPhotoPath == null)
				cb_getPhotoPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPhotoPath);
			return cb_getPhotoPath;
		}

		static IntPtr n_GetPhotoPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Albums.AlbumFolderModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Albums.AlbumFolderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PhotoPath);
		}

		static Delegate GetSetPhotoPath_Ljava_lang_String_Handler ()
		{
			if (cb_setPhotoPath_Ljava_lang_String_ == null)
				cb_setPhotoPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPhotoPath_Ljava_lang_String_);
			return cb_setPhotoPath_Ljava_lang_String_;
		}

		static void n_SetPhotoPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Albums.AlbumFolderModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Albums.AlbumFolderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PhotoPath = p0;
		}

#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.models.albums']/class[@name='AlbumFolderModel']/constructor[@name='AlbumFolderModel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AlbumFolderModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already in place, this peer already has a Java object, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type and takes ownership of its local
				// reference before FinishCreateInstance runs the ()V constructor; the handle has
				// to be set first because FinishCreateInstance is passed this.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.albums']/class[@name='AlbumFolderModel']/method[@name='getAlbumName' and count(parameter)=0]"
		public virtual unsafe string AlbumName {
			[Register ("getAlbumName", "()Ljava/lang/String;", "GetGetAlbumNameHandler")]
			get {
				const string __id = "getAlbumName.()Ljava/lang/String;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the conversion release the local reference returned by
					// the call, so none build up across repeated reads.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAlbumName", "(Ljava/lang/String;)V", "GetSetAlbumName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAlbumName.(Ljava/lang/String;)V";
				// The Java copy of value is a local reference; the finally block deletes it even
				// when the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.albums']/class[@name='AlbumFolderModel']/method[@name='getPhotoPath' and count(parameter)=0]"
		public virtual unsafe string PhotoPath {
			[Register ("getPhotoPath", "()Ljava/lang/String;", "GetGetPhotoPathHandler")]
			get {
				const string __id = "getPhotoPath.()Ljava/lang/String;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPhotoPath", "(Ljava/lang/String;)V", "GetSetPhotoPath_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPhotoPath.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name; the constructor and every accessor above
		/// resolve their Java methods through this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/albums/AlbumFolderModel", typeof (AlbumFolderModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// it or leaves it with the caller.
		/// </summary>
		protected AlbumFolderModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
