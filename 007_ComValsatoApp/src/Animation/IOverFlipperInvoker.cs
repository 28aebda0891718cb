/*
 * Stands in for any Java object that implements the OverFlipper interface but has no managed class
 * of its own. Validate runs before the base constructor, so an object failing the instanceof check
 * is never wrapped. The constructor keeps a global reference to the object's concrete class. Each
 * member looks up its method ID against that class on first use, caches it on the instance and
 * calls through JNIEnv. Dispose releases the class reference. The static handlers and n_ methods
 * serve callbacks from Java for managed IOverFlipper implementations, since the interface's
 * Register attributes point at this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Animation
{
	/// <summary>
	/// <para>Responsible for drawing the overflip effect.</para>
	/// </summary>
	/// <remarks><para>Responsible for drawing the overflip effect.</para></remarks>
	[global::Android.Runtime.Register ("com/valsato/app/animation/OverFlipper", DoNotGenerateAcw=true)]
	internal class IOverFlipperInvoker : global::Java.Lang.Object, IOverFlipper {
		/// <summary>
		/// Keyed to the interface's Java name; java_class_ref, built from it, is used only by
		/// Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/OverFlipper", typeof (IOverFlipperInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class. It backs ThresholdClass and
		/// every method-ID lookup and stays valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_getTotalOverFlip;
		/// <summary>
		/// Method IDs are per instance and stay zero until the matching member is first called.
		/// </summary>
		IntPtr id_getTotalOverFlip;
		static Delegate cb_calculate_FFF;
		IntPtr id_calculate_FFF;
		static Delegate cb_draw_Landroid_graphics_Canvas_;
		IntPtr id_draw_Landroid_graphics_Canvas_;
		static Delegate cb_overFlipEnded;
		IntPtr id_overFlipEnded;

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

		public static IOverFlipper GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOverFlipper> (handle, transfer);
		}

		/// <summary>
		/// Because this runs inside the base() argument, a handle that is not an OverFlipper throws
		/// InvalidCastException naming its actual Java class before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.animation.OverFlipper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and then zeroes it, so a second Dispose does not
			// delete it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOverFlipperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame. It is
			// promoted to a global reference for later calls, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetGetTotalOverFlipHandler ()
		{
			if (cb_getTotalOverFlip == null)
				cb_getTotalOverFlip = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float> (n_GetTotalOverFlip));
			return cb_getTotalOverFlip;
		}

		static float n_GetTotalOverFlip (IntPtr jnienv, IntPtr native__this)
		{
			// Casting to the interface lets any managed implementation answer the Java call, not
			// just this invoker.
			return global::Java.Lang.Object.GetObject<IOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TotalOverFlip;
		}

		/// <summary>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </summary>
		/// <returns>
		/// <para>the total current over flip</para>
		/// </returns>
		/// <remarks>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </remarks>
		public float TotalOverFlip {
			get {
				// The lookup happens against the concrete class, so the ID found is the one that
				// object's own getTotalOverFlip uses.
				if (id_getTotalOverFlip == IntPtr.Zero)
					id_getTotalOverFlip = JNIEnv.GetMethodID (class_ref, "getTotalOverFlip", "()F");
				return JNIEnv.CallFloatMethod  (((global::Java.Lang.Object) this).Handle, id_getTotalOverFlip);
			}
		}

		static Delegate GetCalculate_FFFHandler ()
		{
			if (cb_calculate_FFF == null)
				cb_calculate_FFF = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float, float, float, float> (n_Calculate_FFF));
			return cb_calculate_FFF;
		}

		static float n_Calculate_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			return global::Java.Lang.Object.GetObject<IOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Calculate (p0, p1, p2);
		}

		public unsafe float Calculate (float p0, float p1, float p2)
		{
			if (id_calculate_FFF == IntPtr.Zero)
				id_calculate_FFF = JNIEnv.GetMethodID (class_ref, "calculate", "(FFF)F");
			// JValue slots carry the floats in argument order; the buffer is only valid during the
			// call.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_calculate_FFF, __args);
		}

		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, IntPtr, bool> (n_Draw_Landroid_graphics_Canvas_));
			return cb_draw_Landroid_graphics_Canvas_;
		}

		static bool n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Draw (p0);
		}

		public unsafe bool Draw (global::Android.Graphics.Canvas p0)
		{
			if (id_draw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_draw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "draw", "(Landroid/graphics/Canvas;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null Canvas is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_draw_Landroid_graphics_Canvas_, __args);
		}

		static Delegate GetOverFlipEndedHandler ()
		{
			if (cb_overFlipEnded == null)
				cb_overFlipEnded = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr> (n_OverFlipEnded));
			return cb_overFlipEnded;
		}

		static void n_OverFlipEnded (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OverFlipEnded ();
		}

		public void OverFlipEnded ()
		{
			if (id_overFlipEnded == IntPtr.Zero)
				id_overFlipEnded = JNIEnv.GetMethodID (class_ref, "overFlipEnded", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_overFlipEnded);
		}
	}
}
