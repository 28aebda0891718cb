/*
 * Exposes a Java cluster service to managed code: each public member forwards through JNI to the
 * Java class named in the Register attribute, and each static n_ method lets Java call back into a
 * managed override. Outgoing calls go through _members, keyed by a Java method name plus its JNI
 * signature. Returned Java lists come back as IList wrappers that own their local references.
 * String and list arguments become local references that are freed in finally blocks. An instance
 * needs a live Java handle, made by the Activity constructor or taken from an existing Java
 * object, before any member is called.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Valsato.App.Models.Clusters;
using Com.Valsato.App.Models.Photos;
using Java.Interop;

namespace Com.Valsato.App.Services
{
	[global::Android.Runtime.Register ("com/valsato/app/services/ClustersGeneratorService", DoNotGenerateAcw=true)]
	public partial class ClustersGeneratorService : global::Java.Lang.Object {
		public virtual unsafe global::System.Collections.Generic.IList<ClusterPhotoModel> ClusterDataWithPhotoModel {
			[global::Android.Runtime.Register ("getClusterDataWithPhotoModel", "()Ljava/util/ArrayList;", "GetGetClusterDataWithPhotoModelHandler")]
			get {
				const string __id = "getClusterDataWithPhotoModel.()Ljava/util/ArrayList;";
				// The null argument pointer matches the empty "()" parameter list in the
				// signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef passes ownership of the returned local reference to the
				// wrapper, so nothing here deletes it.
				return global::Android.Runtime.JavaList<ClusterPhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled on first use by the handler method below, so the marshaling delegate is built
		/// once and reused.
		/// </summary>
		static Delegate cb_getClusterDataWithPhotoModel;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute when Java must
		/// reach a managed override of the getter.
		/// </summary>
		static Delegate GetGetClusterDataWithPhotoModelHandler ()
		{
			if (cb_getClusterDataWithPhotoModel == null)
				cb_getClusterDataWithPhotoModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClusterDataWithPhotoModel);
			return cb_getClusterDataWithPhotoModel;
		}

		/// <summary>
		/// Entry point from Java: recovers the managed peer for native__this, reads the property,
		/// and returns a new local reference for Java to consume. DoNotTransfer is used because
		/// that reference still belongs to Java.
		/// </summary>
		static IntPtr n_GetClusterDataWithPhotoModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Services.ClustersGeneratorService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.ClustersGeneratorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<ClusterPhotoModel>.ToLocalJniHandle (__this.ClusterDataWithPhotoModel);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe ClustersGeneratorService (global::Android.App.Activity p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, as when the runtime wraps an
			// instance Java created. Returning here avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/app/Activity;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null Activity reaches Java as a null reference instead of failing on the managed
			// side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// SetHandle must sit between Start and Finish so the new Java object is bound to this
			// peer before its construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		[global::Android.Runtime.Register ("generateClusting", "()V", "GetGenerateClustingHandler")]
		public virtual unsafe void GenerateClusting ()
		{
			// The id is the Java method name joined to its signature, "()V", meaning no arguments
			// and no result.
			const string __id = "generateClusting.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_generateClusting;
#pragma warning disable 0169
		static Delegate GetGenerateClustingHandler ()
		{
			if (cb_generateClusting == null)
				cb_generateClusting = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GenerateClusting);
			return cb_generateClusting;
		}

		static void n_GenerateClusting (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls are routed to GenerateClusting on the managed peer, which runs a subclass
			// override if one exists.
			global::Com.Valsato.App.Services.ClustersGeneratorService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.ClustersGeneratorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GenerateClusting ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getClusterAlbumData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetClusterAlbumData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<PhotoModel> GetClusterAlbumData (string p0)
		{
			const string __id = "getClusterAlbumData.(Ljava/lang/String;)Ljava/util/ArrayList;";
			// The managed string is copied into a new Java string. The finally block frees that
			// local reference even when the call throws, so repeated calls don't build up
			// references.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getClusterAlbumData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetClusterAlbumData_Ljava_lang_String_Handler ()
		{
			if (cb_getClusterAlbumData_Ljava_lang_String_ == null)
				cb_getClusterAlbumData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClusterAlbumData_Ljava_lang_String_);
			return cb_getClusterAlbumData_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string belongs to the calling Java frame, so it is read with
		/// DoNotTransfer and not deleted here.
		/// </summary>
		static IntPtr n_GetClusterAlbumData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Services.ClustersGeneratorService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.ClustersGeneratorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<PhotoModel>.ToLocalJniHandle (__this.GetClusterAlbumData (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("numberOfUniquePhotos", "(Ljava/util/ArrayList;)I", "GetNumberOfUniquePhotos_Ljava_util_ArrayList_Handler")]
		public virtual unsafe int NumberOfUniquePhotos (global::System.Collections.Generic.IList<PhotoModel> p0)
		{
			const string __id = "numberOfUniquePhotos.(Ljava/util/ArrayList;)I";
			// The managed list is turned into a Java list local reference just for this call and
			// is released in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<PhotoModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The result is a primitive int, so no reference is left to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_numberOfUniquePhotos_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetNumberOfUniquePhotos_Ljava_util_ArrayList_Handler ()
		{
			if (cb_numberOfUniquePhotos_Ljava_util_ArrayList_ == null)
				cb_numberOfUniquePhotos_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_NumberOfUniquePhotos_Ljava_util_ArrayList_);
			return cb_numberOfUniquePhotos_Ljava_util_ArrayList_;
		}

		static int n_NumberOfUniquePhotos_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Services.ClustersGeneratorService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.ClustersGeneratorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java list without taking ownership, then passes it to the managed
			// method.
			global::System.Collections.Generic.IList<PhotoModel> p0 = global::Android.Runtime.JavaList<PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfUniquePhotos (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static member table for this Java class. Every call above resolves its Java method
		/// through it by the __id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/services/ClustersGeneratorService", typeof (ClustersGeneratorService));

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance.
		/// </summary>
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
		/// The runtime uses this constructor to wrap an existing Java instance, as GetObject does
		/// in the n_ callbacks. The transfer value says whether this peer takes over the reference.
		/// </summary>
		protected ClustersGeneratorService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
