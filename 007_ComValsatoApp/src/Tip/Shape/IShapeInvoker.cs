/*
 * Wraps a Java object that implements the com/valsato/app/tip/shape/Shape interface so managed
 * code can use it through IShape. Calls from managed code look up a JNI method ID on the object's
 * own runtime class, cache it per instance, and invoke it on Handle. Calls from Java arrive at the
 * static n_ methods, which find the managed IShape peer for the Java object and forward to it. The
 * constructor must validate the handle and hold a global reference to the runtime class before any
 * member call, because every method lookup uses class_ref; Dispose releases that reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Tip.Shape
{
	[Register ("com/valsato/app/tip/shape/Shape", DoNotGenerateAcw=true)]
	internal class IShapeInvoker : global::Java.Lang.Object, global::Com.Valsato.App.Tip.Shape.IShape {
		/// <summary>
		/// Global reference to the concrete class of the wrapped instance, not the interface, so
		/// GetMethodID resolves against the actual implementation; this object owns it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle; transfer says whether the caller's reference
		/// passes to that peer.
		/// </summary>
		public static global::Com.Valsato.App.Tip.Shape.IShape GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.IShape> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle of an unrelated class fails
			// before any peer exists; for example a java.lang.String handle raises
			// InvalidCastException naming java.lang.String and the Shape type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.tip.shape.Shape"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below make a second Dispose skip DeleteGlobalRef
			// instead of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IShapeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame;
			// promoting it to global and deleting the local keeps class_ref usable on later calls
			// without leaking local references.
			IntPtr localRef = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localRef);
			JNIEnv.DeleteLocalRef (localRef);
		}

		/// <summary>
		/// Resolves the interface class, which is used only for the instance check, unlike
		/// class_ref, which holds the instance's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate cb_getHeight;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_GetHeight on first request and returns the cached one
		/// afterwards; the cast fixes its shape as (JNIEnv, object) returning int.
		/// </summary>
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Looks up the managed IShape for the Java object without taking ownership of
		/// native__this, then returns its Height.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Tip.Shape.IShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.IShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		IntPtr id_getHeight;
		public unsafe int Height {
			get {
				// Zero means the ID is not resolved yet, so the lookup happens once per invoker;
				// "()I" is a method with no arguments that returns int.
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getHeight);
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Tip.Shape.IShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.IShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		IntPtr id_getWidth;
		public unsafe int Width {
			get {
				// Same lazy lookup as Height, against getWidth.
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWidth);
			}
		}

		static Delegate cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III;
#pragma warning disable 0169
		static Delegate GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Paint_IIIHandler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III == null)
				cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int>) n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III);
			return cb_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III;
		}

		/// <summary>
		/// Turns the Canvas and Paint handles into managed peers without taking ownership and
		/// passes the three ints through unchanged.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Valsato.App.Tip.Shape.IShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.IShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Paint p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III;
		public unsafe void Draw (global::Android.Graphics.Canvas p0, global::Android.Graphics.Paint p1, int p2, int p3, int p4)
		{
			if (id_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III == IntPtr.Zero)
				id_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III = JNIEnv.GetMethodID (class_ref, "draw", "(Landroid/graphics/Canvas;Landroid/graphics/Paint;III)V");
			// Five stack slots, in the Java parameter order; a null Canvas or Paint goes across as
			// a null reference, and the array is freed when the method returns.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle,  id_draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III, __args);
		}

		static Delegate cb_updateTarget_Lcom_valsato_app_tip_target_Target_;
#pragma warning disable 0169
		static Delegate GetUpdateTarget_Lcom_valsato_app_tip_target_Target_Handler ()
		{
			if (cb_updateTarget_Lcom_valsato_app_tip_target_Target_ == null)
				cb_updateTarget_Lcom_valsato_app_tip_target_Target_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateTarget_Lcom_valsato_app_tip_target_Target_);
			return cb_updateTarget_Lcom_valsato_app_tip_target_Target_;
		}

		static void n_UpdateTarget_Lcom_valsato_app_tip_target_Target_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Tip.Shape.IShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.IShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Tip.Target.ITarget p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Target.ITarget> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTarget (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateTarget_Lcom_valsato_app_tip_target_Target_;
		public unsafe void UpdateTarget (global::Com.Valsato.App.Tip.Target.ITarget p0)
		{
			// The signature takes one Target and returns void, so the lookup must match that Java
			// declaration exactly.
			if (id_updateTarget_Lcom_valsato_app_tip_target_Target_ == IntPtr.Zero)
				id_updateTarget_Lcom_valsato_app_tip_target_Target_ = JNIEnv.GetMethodID (class_ref, "updateTarget", "(Lcom/valsato/app/tip/target/Target;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle,  id_updateTarget_Lcom_valsato_app_tip_target_Target_, __args);
		}

		/// <summary>
		/// Ties the managed type to the JNI name of the interface; java_class_ref and ThresholdType
		/// read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/tip/shape/Shape", typeof (IShapeInvoker));

	}
}
