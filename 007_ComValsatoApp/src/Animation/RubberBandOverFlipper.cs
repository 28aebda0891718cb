/*
 * Wraps a Java rubber-band overflip object and is created with no arguments. It exposes the same
 * four OverFlipper operations as the glow variant. Managed calls go through the _members peer
 * table to the Java method with the matching name and JNI signature. Calls from Java reach the
 * static n_ methods through delegates that the Get...Handler methods create once and cache. Each
 * n_ method finds the managed peer for the Java receiver and calls its virtual member, so a
 * managed subclass can replace any of the four.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Com.Valsato.App.Animation
{
	/// <summary>
	/// <para>The Class responsible for drawing the overflip effect on the side of the FlipView as a rubber band effect</para>
	/// </summary>
	/// <remarks><para>The Class responsible for drawing the overflip effect on the side of the FlipView as a rubber band effect</para></remarks>
	[global::Android.Runtime.Register ("com/valsato/app/animation/RubberBandOverFlipper", DoNotGenerateAcw=true)]
	public class RubberBandOverFlipper : global::Java.Lang.Object, global::Com.Valsato.App.Animation.IOverFlipper {
		/// <summary>
		/// Every instance call and class-handle lookup goes through this table, so the Java class
		/// name must be exact.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/RubberBandOverFlipper", typeof (RubberBandOverFlipper));

		/// <summary>
		/// Stays null until the first Java callback registration asks for it, and is then kept in a
		/// static so the native wrapper stays alive.
		/// </summary>
		static global::System.Delegate cb_getTotalOverFlip;
		static global::System.Delegate cb_calculate_FFF;
		static global::System.Delegate cb_draw_Landroid_graphics_Canvas_;
		static global::System.Delegate cb_overFlipEnded;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class and managed type this binding stands
		/// at, which it uses when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether the JNI reference is adopted
		/// or left with the caller.
		/// </summary>
		protected RubberBandOverFlipper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RubberBandOverFlipper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Creation is skipped when a Java object already backs this instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Uses the runtime type so a managed subclass gets its own Java peer. SetHandle adopts
			// the local reference before FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static global::System.Delegate GetGetTotalOverFlipHandler ()
		{
			if (cb_getTotalOverFlip == null)
				cb_getTotalOverFlip = JNINativeWrapper.CreateDelegate ((global::System.Delegate) new global::System.Func<IntPtr, IntPtr, float> (n_GetTotalOverFlip));
			return cb_getTotalOverFlip;
		}

		static float n_GetTotalOverFlip (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer keeps the receiver reference with the JNI caller.
			return global::Java.Lang.Object.GetObject<RubberBandOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TotalOverFlip;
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
				// "()F" means the Java getter takes no arguments and returns a float.
				const string __id = "getTotalOverFlip.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		static global::System.Delegate GetCalculate_FFFHandler ()
		{
			if (cb_calculate_FFF == null)
				cb_calculate_FFF = JNINativeWrapper.CreateDelegate ((global::System.Delegate) new global::System.Func<IntPtr, IntPtr, float, float, float, float> (n_Calculate_FFF));
			return cb_calculate_FFF;
		}

		static float n_Calculate_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			// The three floats from Java reach the managed Calculate unchanged and in the same
			// order.
			return global::Java.Lang.Object.GetObject<RubberBandOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Calculate (p0, p1, p2);
		}

		[global::Android.Runtime.Register ("calculate", "(FFF)F", "GetCalculate_FFFHandler")]
		public virtual unsafe float Calculate (float p0, float p1, float p2)
		{
			const string __id = "calculate.(FFF)F";

			// Stack-allocated arguments in p0, p1, p2 order, valid only while the call runs.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
		}

		static global::System.Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((global::System.Delegate) new global::System.Func<IntPtr, IntPtr, IntPtr, bool> (n_Draw_Landroid_graphics_Canvas_));
			return cb_draw_Landroid_graphics_Canvas_;
		}

		static bool n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<RubberBandOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Canvas reference is wrapped without taking ownership, since Java still owns it.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Draw (p0);
		}

		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;)Z", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe bool Draw (global::Android.Graphics.Canvas p0)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;)Z";

			var __args = stackalloc JniArgumentValue [1];
			// A null Canvas is passed as a null reference, and the boolean comes straight from the
			// Java draw.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static global::System.Delegate GetOverFlipEndedHandler ()
		{
			if (cb_overFlipEnded == null)
				cb_overFlipEnded = JNINativeWrapper.CreateDelegate ((global::System.Delegate) new global::System.Action<IntPtr, IntPtr> (n_OverFlipEnded));
			return cb_overFlipEnded;
		}

		static void n_OverFlipEnded (IntPtr jnienv, IntPtr native__this)
		{
			// Dispatches to the virtual OverFlipEnded, so a managed override handles the
			// notification.
			global::Java.Lang.Object.GetObject<RubberBandOverFlipper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OverFlipEnded ();
		}

		[global::Android.Runtime.Register ("overFlipEnded", "()V", "GetOverFlipEndedHandler")]
		public virtual unsafe void OverFlipEnded ()
		{
			const string __id = "overFlipEnded.()V";
			// Forwards to Java with no arguments; there is no result to return.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
