/*
 * Wraps a Java object that implements the AnimationInterfaceClass interface so managed code can
 * call its changeView, getDegrees and isVisibleBookShadow methods through JNI. The constructor
 * checks the handle's type and keeps a global reference to the object's runtime class, which each
 * public method uses to look up and cache its method ID on first call. The static n_ handlers run
 * the other way: they resolve the managed peer of a Java `this` and forward the argument to its
 * managed implementation. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Valsato.App.Interfaces
{
	[Register ("com/valsato/app/interfaces/AnimationInterfaceClass", DoNotGenerateAcw=true)]
	internal class IAnimationInterfaceClassInvoker : Java.Lang.Object, IAnimationInterfaceClass {

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is used for method-ID lookups
		/// and as ThresholdClass, and it must be freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IAnimationInterfaceClass GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAnimationInterfaceClass> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle that is not an instance of the Java interface
		/// throws InvalidCastException, so no invoker ever wraps an object of the wrong type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.interfaces.AnimationInterfaceClass"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Global references are never collected by the JVM on their own. Zeroing the field
			// after deleting it makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnimationInterfaceClassInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_changeView_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable wrapper around n_ChangeView_Z on first request and caches it
		/// in the static field, so every later request returns the same delegate.
		/// </summary>
		static Delegate GetChangeView_ZHandler ()
		{
			if (cb_changeView_Z == null)
				cb_changeView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ChangeView_Z);
			return cb_changeView_Z;
		}

		/// <summary>
		/// Java-to-managed direction. DoNotTransfer leaves ownership of the incoming reference with
		/// the caller, and the boolean is forwarded unchanged.
		/// </summary>
		static void n_ChangeView_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Valsato.App.Interfaces.IAnimationInterfaceClass __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IAnimationInterfaceClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChangeView (p0);
		}
#pragma warning restore 0169

		IntPtr id_changeView_Z;
		public unsafe void ChangeView (bool p0)
		{
			// The method ID is looked up once per instance and reused. "(Z)V" means one boolean
			// argument and a void return.
			if (id_changeView_Z == IntPtr.Zero)
				id_changeView_Z = JNIEnv.GetMethodID (class_ref, "changeView", "(Z)V");
			// A one-slot argument array on the stack, so each call makes no heap allocation.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_changeView_Z, __args);
		}

		static Delegate cb_getDegrees_F;
#pragma warning disable 0169
		static Delegate GetGetDegrees_FHandler ()
		{
			if (cb_getDegrees_F == null)
				cb_getDegrees_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_GetDegrees_F);
			return cb_getDegrees_F;
		}

		static void n_GetDegrees_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			Com.Valsato.App.Interfaces.IAnimationInterfaceClass __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IAnimationInterfaceClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetDegrees (p0);
		}
#pragma warning restore 0169

		IntPtr id_getDegrees_F;
		public unsafe void GetDegrees (float p0)
		{
			// Same caching pattern as ChangeView, with "(F)V" meaning one float argument.
			if (id_getDegrees_F == IntPtr.Zero)
				id_getDegrees_F = JNIEnv.GetMethodID (class_ref, "getDegrees", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_getDegrees_F, __args);
		}

		static Delegate cb_isVisibleBookShadow_I;
#pragma warning disable 0169
		static Delegate GetIsVisibleBookShadow_IHandler ()
		{
			if (cb_isVisibleBookShadow_I == null)
				cb_isVisibleBookShadow_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_IsVisibleBookShadow_I);
			return cb_isVisibleBookShadow_I;
		}

		static void n_IsVisibleBookShadow_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Valsato.App.Interfaces.IAnimationInterfaceClass __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IAnimationInterfaceClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsVisibleBookShadow (p0);
		}
#pragma warning restore 0169

		IntPtr id_isVisibleBookShadow_I;
		public unsafe void IsVisibleBookShadow (int p0)
		{
			// "(I)V" means one int argument and a void return.
			if (id_isVisibleBookShadow_I == IntPtr.Zero)
				id_isVisibleBookShadow_I = JNIEnv.GetMethodID (class_ref, "isVisibleBookShadow", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_isVisibleBookShadow_I, __args);
		}

		/// <summary>
		/// Binds the Java class name to this invoker type. java_class_ref reads the interface's
		/// class handle from it for the check in Validate.
		/// </summary>
		internal static new readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/interfaces/AnimationInterfaceClass", typeof (IAnimationInterfaceClassInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the runtime class of the wrapped instance rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
