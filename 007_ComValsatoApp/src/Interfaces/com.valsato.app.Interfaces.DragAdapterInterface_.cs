/*
 * Wraps a Java object that implements DragAdapterInterface so managed code can call its reOrder
 * method, which takes two ints, through JNI. The handle is type-checked, a global reference to its
 * class is kept for the method-ID lookup, and the static n_ReOrder_II handler routes Java calls to
 * a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Valsato.App.Interfaces
{
	[Register ("com/valsato/app/interfaces/DragAdapterInterface", DoNotGenerateAcw=true)]
	internal class IDragAdapterInterfaceInvoker : Java.Lang.Object, IDragAdapterInterface {

		/// <summary>
		/// Global class reference, freed in Dispose. It serves method lookup and ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		public static IDragAdapterInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IDragAdapterInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects with InvalidCastException any handle whose object does not implement the
			// Java interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.interfaces.DragAdapterInterface"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDragAdapterInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Turns the local class reference into a global one so it survives past this frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_reOrder_II;
#pragma warning disable 0169
		static Delegate GetReOrder_IIHandler ()
		{
			if (cb_reOrder_II == null)
				cb_reOrder_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_ReOrder_II);
			return cb_reOrder_II;
		}

		static void n_ReOrder_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// DoNotTransfer leaves the caller's reference with Java, and both ints pass through
			// unchanged.
			Com.Valsato.App.Interfaces.IDragAdapterInterface __this = Java.Lang.Object.GetObject<Com.Valsato.App.Interfaces.IDragAdapterInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReOrder (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_reOrder_II;
		public unsafe void ReOrder (int p0, int p1)
		{
			// "(II)V" means two int arguments and a void return. The ID is looked up on first call
			// and cached.
			if (id_reOrder_II == IntPtr.Zero)
				id_reOrder_II = JNIEnv.GetMethodID (class_ref, "reOrder", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_reOrder_II, __args);
		}

		/// <summary>
		/// Holds the Java class name mapped to this type and supplies java_class_ref for Validate.
		/// </summary>
		internal static new readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/interfaces/DragAdapterInterface", typeof (IDragAdapterInterfaceInvoker));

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
