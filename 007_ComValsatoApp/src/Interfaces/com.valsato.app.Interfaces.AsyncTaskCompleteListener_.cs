/*
 * Wraps a Java object that implements AsyncTaskCompleteListener so managed code can call
 * onTaskComplete and onTaskError through JNI. Each takes an object and two ints. The constructor
 * validates the handle and holds a global reference to the object's class, which is used to find
 * and cache each method ID on first call. The static n_ handlers carry calls from Java into a
 * managed implementation, wrapping the incoming object reference without taking ownership of it.
 * Dispose frees the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Valsato.App.Interfaces
{
	[Register ("com/valsato/app/interfaces/AsyncTaskCompleteListener", DoNotGenerateAcw=true)]
	internal class IAsyncTaskCompleteListenerInvoker : Java.Lang.Object, IAsyncTaskCompleteListener {

		/// <summary>
		/// Global class reference used for method lookups and ThresholdClass. It stays valid until
		/// Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static IAsyncTaskCompleteListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAsyncTaskCompleteListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException before the base constructor runs if the Java object does
			// not implement the listener interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.interfaces.AsyncTaskCompleteListener"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing the reference frees it exactly once, even if Dispose is
			// called again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAsyncTaskCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame. The local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onTaskComplete_Ljava_lang_Object_II;
#pragma warning disable 0169
		static Delegate GetOnTaskComplete_Ljava_lang_Object_IIHandler ()
		{
			// Lazily builds the native-callable delegate for n_OnTaskComplete_Ljava_lang_Object_II
			// and keeps it in a static field for reuse.
			if (cb_onTaskComplete_Ljava_lang_Object_II == null)
				cb_onTaskComplete_Ljava_lang_Object_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTaskComplete_Ljava_lang_Object_II);
			return cb_onTaskComplete_Ljava_lang_Object_II;
		}

		static void n_OnTaskComplete_Ljava_lang_Object_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			// Both the Java `this` and the object argument are wrapped with DoNotTransfer, because
			// those references belong to the Java caller.
			Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Object p0 = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskComplete (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onTaskComplete_Ljava_lang_Object_II;
		public unsafe void OnTaskComplete (Java.Lang.Object p0, int p1, int p2)
		{
			if (id_onTaskComplete_Ljava_lang_Object_II == IntPtr.Zero)
				id_onTaskComplete_Ljava_lang_Object_II = JNIEnv.GetMethodID (class_ref, "onTaskComplete", "(Ljava/lang/Object;II)V");
			// Converts the managed object to a fresh local JNI reference that this method owns.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onTaskComplete_Ljava_lang_Object_II, __args);
			// Frees the local reference made above, so repeated calls do not pile up local
			// references in the current frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onTaskError_Ljava_lang_Object_II;
#pragma warning disable 0169
		static Delegate GetOnTaskError_Ljava_lang_Object_IIHandler ()
		{
			if (cb_onTaskError_Ljava_lang_Object_II == null)
				cb_onTaskError_Ljava_lang_Object_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTaskError_Ljava_lang_Object_II);
			return cb_onTaskError_Ljava_lang_Object_II;
		}

		/// <summary>
		/// Mirrors the completion handler: it resolves the peer and the object argument, then
		/// forwards all three values to OnTaskError.
		/// </summary>
		static void n_OnTaskError_Ljava_lang_Object_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Object p0 = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskError (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onTaskError_Ljava_lang_Object_II;
		public unsafe void OnTaskError (Java.Lang.Object p0, int p1, int p2)
		{
			// Same signature as onTaskComplete, cached separately in its own field.
			if (id_onTaskError_Ljava_lang_Object_II == IntPtr.Zero)
				id_onTaskError_Ljava_lang_Object_II = JNIEnv.GetMethodID (class_ref, "onTaskError", "(Ljava/lang/Object;II)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onTaskError_Ljava_lang_Object_II, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Ties the Java class name to this invoker type. Validate reads the class handle from it
		/// through java_class_ref.
		/// </summary>
		internal static new readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/interfaces/AsyncTaskCompleteListener", typeof (IAsyncTaskCompleteListenerInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
