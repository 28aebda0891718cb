/*
 * Wraps a Java photo sync service for managed code, forwarding each member through JNI to its
 * registered Java class and letting Java reach managed overrides through the static n_ entry
 * points. An instance is built from an Activity. Callers can then read camera data, fetch album
 * data for a Context and two strings, or run an insert/update call that returns a bool. Returned
 * Java lists become IList wrappers that own their local references, and string arguments become
 * Java strings freed in finally blocks. The _members table and the cached handler delegates are
 * static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Valsato.App.Models.Photos;
using Java.Interop;

namespace Com.Valsato.App.Services
{
	[global::Android.Runtime.Register ("com/valsato/app/services/PhotoSyncService", DoNotGenerateAcw=true)]
	public partial class PhotoSyncService : global::Java.Lang.Object {
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe PhotoSyncService (global::Android.App.Activity p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime has already attached a Java object to this peer, no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/app/Activity;)V";
			var __args = stackalloc JniArgumentValue [1];
			// Passing IntPtr.Zero for a null Activity hands Java a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The handle is set between Start and Finish so the Java object is tied to this peer
			// before construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Each read calls Java again, and no result is kept on the managed side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<PhotoModel> CameraData {
			[global::Android.Runtime.Register ("getCameraData", "()Ljava/util/ArrayList;", "GetGetCameraDataHandler")]
			get {
				const string __id = "getCameraData.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference through TransferLocalRef.
				return global::Android.Runtime.JavaList<PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Built once by the handler method below and reused for later registrations.
		/// </summary>
		static Delegate cb_getCameraData;
#pragma warning disable 0169
		static Delegate GetGetCameraDataHandler ()
		{
			if (cb_getCameraData == null)
				cb_getCameraData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraData);
			return cb_getCameraData;
		}

		/// <summary>
		/// Java-side calls to the getter land here, and the managed list is converted into a new
		/// Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetCameraData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Services.PhotoSyncService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.PhotoSyncService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<PhotoModel>.ToLocalJniHandle (__this.CameraData);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getOtherAlbumData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<PhotoModel> GetOtherAlbumData (global::Android.Content.Context p0, string p1, string p2)
		{
			const string __id = "getOtherAlbumData.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;";
			// Both strings get local references before the try, and the finally block frees both,
			// so a throw during the call leaks neither.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The Context is passed by its existing handle, so it needs no cleanup. A null
				// Context becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Arguments are ordered as in the signature: Context, then the two strings.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Valsato.App.Services.PhotoSyncService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.PhotoSyncService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// All three incoming references belong to the calling Java frame, so they are wrapped
			// or read with DoNotTransfer.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<PhotoModel>.ToLocalJniHandle (__this.GetOtherAlbumData (p0, p1, p2));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("insertUpdateCameraPhoto", "()Z", "GetInsertUpdateCameraPhotoHandler")]
		public virtual unsafe bool InsertUpdateCameraPhoto ()
		{
			const string __id = "insertUpdateCameraPhoto.()Z";
			// The Java boolean comes back as a plain value, so no reference is created and none is
			// freed.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate cb_insertUpdateCameraPhoto;
#pragma warning disable 0169
		static Delegate GetInsertUpdateCameraPhotoHandler ()
		{
			if (cb_insertUpdateCameraPhoto == null)
				cb_insertUpdateCameraPhoto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InsertUpdateCameraPhoto);
			return cb_insertUpdateCameraPhoto;
		}

		static bool n_InsertUpdateCameraPhoto (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed peer and runs InsertUpdateCameraPhoto on it, reaching a managed
			// override if a subclass defines one.
			global::Com.Valsato.App.Services.PhotoSyncService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.PhotoSyncService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InsertUpdateCameraPhoto ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the Java class, keyed by its JNI name. All calls in this class look up
		/// their methods here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/services/PhotoSyncService", typeof (PhotoSyncService));

		internal static IntPtr class_ref {
			// Returns the handle of the Java class, not of an instance.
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
		/// Lets the runtime wrap an existing Java object. The transfer value decides whether this
		/// peer owns the passed reference.
		/// </summary>
		protected PhotoSyncService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
