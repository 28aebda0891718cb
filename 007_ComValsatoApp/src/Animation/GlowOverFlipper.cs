/*
 * Wraps a Java glow-style overflip object so managed code can create one around a FlipView and
 * call its four operations through JNI. Each managed member forwards to the Java method with the
 * same registered name and signature, using the shared _members peer table. For calls coming from
 * Java, the Register attributes name static Get...Handler methods. These build and cache a
 * marshaling delegate on first use. The delegate routes into an n_ method, which finds the managed
 * peer for the Java receiver and calls the virtual member, so an override in a managed subclass is
 * what Java reaches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Animation
{
	/// <summary>
	/// <para>The Class responsible for drawing the overflip effect on the side of the FlipView as a glow effect</para>
	/// </summary>
	/// <remarks><para>The Class responsible for drawing the overflip effect on the side of the FlipView as a glow effect</para></remarks>
	[global::Android.Runtime.Register ("com/valsato/app/animation/GlowOverFlipper", DoNotGenerateAcw=true)]
	public class GlowOverFlipper : global::Java.Lang.Object, global::Com.Valsato.App.Animation.IOverFlipper {
		/// <summary>
		/// Peer table tying this type to the Java class name. Every instance call, class handle and
		/// threshold lookup goes through it, so the string must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/GlowOverFlipper", typeof (GlowOverFlipper));

		/// <summary>
		/// One cached delegate per overridable member. Each stays null until its Get...Handler
		/// first runs and then lives in a static, which keeps the native callback reachable.
		/// </summary>
		static Delegate cb_getTotalOverFlip;
		static Delegate cb_calculate_FFF;
		static Delegate cb_draw_Landroid_graphics_Canvas_;
		static Delegate cb_overFlipEnded;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the Java and managed
		/// hierarchies. The base Java.Lang.Object uses them to decide how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an already existing Java instance; transfer says whether
		/// this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected GlowOverFlipper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/valsato/app/animation/FlipView;)V", "")]
		public unsafe GlowOverFlipper (global::Com.Valsato.App.Animation.FlipView p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/valsato/app/animation/FlipView;)V";

			// A nonzero handle means a Java object already backs this instance, so creating a
			// second one would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing the runtime type means a managed subclass gets its own Java counterpart.
			// SetHandle then adopts the returned local reference, and FinishCreateInstance runs
			// the Java constructor with the FlipView argument, or a null reference when p0 is
			// null.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate GetGetTotalOverFlipHandler ()
		{
			if (cb_getTotalOverFlip == null)
				cb_getTotalOverFlip = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float> (n_GetTotalOverFlip));
			return cb_getTotalOverFlip;
		}

		/// <summary>
		/// DoNotTransfer because the receiver reference belongs to the JNI caller and must not be
		/// released here.
		/// </summary>
		static float n_GetTotalOverFlip (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<GlowOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TotalOverFlip;
		}

		/// <summary>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </summary>
		/// <returns>
		/// <para>the total current over flip</para>
		/// </returns>
		///<remarks>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </remarks>
		public virtual unsafe float TotalOverFlip {
			[global::Android.Runtime.Register ("getTotalOverFlip", "()F", "GetGetTotalOverFlipHandler")]
			get {
				// The id joins the Java method name with its JNI signature; "()F" means no
				// arguments and a float result.
				const string __id = "getTotalOverFlip.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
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
			return global::Java.Lang.Object.GetObject<GlowOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Calculate (p0, p1, p2);
		}

		[global::Android.Runtime.Register ("calculate", "(FFF)F", "GetCalculate_FFFHandler")]
		public virtual unsafe float Calculate (float p0, float p1, float p2)
		{
			const string __id = "calculate.(FFF)F";

			// The three floats go to Java in the same order as p0, p1, p2, in a stack buffer that
			// only lives for this call.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
		}

		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, IntPtr, bool> (n_Draw_Landroid_graphics_Canvas_));
			return cb_draw_Landroid_graphics_Canvas_;
		}

		static bool n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<GlowOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the receiver and the Canvas handle are turned into managed peers without taking
			// ownership of either reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Draw (p0);
		}

		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;)Z", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe bool Draw (global::Android.Graphics.Canvas p0)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;)Z";

			var __args = stackalloc JniArgumentValue [1];
			// A null Canvas is sent as a null JNI reference; the boolean result is whatever the
			// Java draw returns.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static Delegate GetOverFlipEndedHandler ()
		{
			if (cb_overFlipEnded == null)
				cb_overFlipEnded = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr> (n_OverFlipEnded));
			return cb_overFlipEnded;
		}

		static void n_OverFlipEnded (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<GlowOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OverFlipEnded ();
		}

		[global::Android.Runtime.Register ("overFlipEnded", "()V", "GetOverFlipEndedHandler")]
		public virtual unsafe void OverFlipEnded ()
		{
			const string __id = "overFlipEnded.()V";
			// No arguments and no result; only the Java side effect matters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
