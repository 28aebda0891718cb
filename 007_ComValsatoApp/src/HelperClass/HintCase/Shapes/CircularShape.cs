/*
 * Exposes a Java circle-shape class to C#: a current radius that can be read and written,
 * read-only minimum and maximum radii, drawing onto a Canvas, hit-testing a MotionEvent, resetting
 * to a minimum, and setup from a view, parent, int and Context. Each member pairs an outbound JNI
 * call through _members with a cached delegate and an n_ callback. The callback lets Java reach a
 * C# override of that member. The constructor attaches the Java object before its Java constructor
 * runs, so callbacks during construction find this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.Shapes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.shapes']/class[@name='CircularShape']"
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/shapes/CircularShape", DoNotGenerateAcw=true)]
	public class CircularShape : global::Com.Valsato.App.HelperClass.HintCase.Shape {
		/// <summary>
		/// Every call below looks up its Java method through this table, keyed by the Java class
		/// name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/shapes/CircularShape", typeof (CircularShape));

		/// <summary>
		/// JNI class handle of the Java type.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the base class to decide whether a call from this instance should be dispatched
		/// virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, as GetObject does in each n_ callback, with transfer
		/// setting ownership.
		/// </summary>
		protected CircularShape (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CircularShape () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so a second one is never
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes a C# subclass instantiate its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// overridden methods that the constructor calls can be routed back here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the radius getter, created on first request.
		/// </summary>
		static Delegate? cb_getCurrentRadius;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the CurrentRadius getter and used to bind Java's
		/// getCurrentRadius to a C# override.
		/// </summary>
		static Delegate GetGetCurrentRadiusHandler ()
		{
			if (cb_getCurrentRadius == null)
				cb_getCurrentRadius = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float> (n_GetCurrentRadius));
			return cb_getCurrentRadius;
		}

		/// <summary>
		/// Called from Java. It wraps the receiver without taking ownership and returns the float
		/// unchanged.
		/// </summary>
		static float n_GetCurrentRadius (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentRadius;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate, kept separate because Java sees getCurrentRadius and setCurrentRadius
		/// as two methods.
		/// </summary>
		static Delegate? cb_setCurrentRadius_F;
#pragma warning disable 0169
		static Delegate GetSetCurrentRadius_FHandler ()
		{
			if (cb_setCurrentRadius_F == null)
				cb_setCurrentRadius_F = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr, float> (n_SetCurrentRadius_F));
			return cb_setCurrentRadius_F;
		}

		/// <summary>
		/// Java's setCurrentRadius lands here and assigns through the virtual property, so a C#
		/// override of the setter runs.
		/// </summary>
		static void n_SetCurrentRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CurrentRadius = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes go to the Java getter and setter. Virtual dispatch applies unless the
		/// runtime type is a managed subclass, in which case this class's Java method is called
		/// directly so a base call does not recurse.
		/// </summary>
		public virtual unsafe float CurrentRadius {
			[Register ("getCurrentRadius", "()F", "GetGetCurrentRadiusHandler")]
			get {
				// The float comes straight back from JNI with no conversion.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getCurrentRadius.()F", this, null);
			}
			[Register ("setCurrentRadius", "(F)V", "GetSetCurrentRadius_FHandler")]
			set {
				// The float is passed by value as the single JNI argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentRadius.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for the max-radius getter.
		/// </summary>
		static Delegate? cb_getMaxRadius;
#pragma warning disable 0169
		static Delegate GetGetMaxRadiusHandler ()
		{
			if (cb_getMaxRadius == null)
				cb_getMaxRadius = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float> (n_GetMaxRadius));
			return cb_getMaxRadius;
		}

		/// <summary>
		/// Returns the override's value to Java.
		/// </summary>
		static float n_GetMaxRadius (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxRadius;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here because only a Java getter is registered.
		/// </summary>
		public virtual unsafe float MaxRadius {
			[Register ("getMaxRadius", "()F", "GetGetMaxRadiusHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getMaxRadius.()F", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the min-radius getter.
		/// </summary>
		static Delegate? cb_getMinRadius;
#pragma warning disable 0169
		static Delegate GetGetMinRadiusHandler ()
		{
			if (cb_getMinRadius == null)
				cb_getMinRadius = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, float> (n_GetMinRadius));
			return cb_getMinRadius;
		}

		/// <summary>
		/// Java callers receive the value of the managed MinRadius.
		/// </summary>
		static float n_GetMinRadius (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinRadius;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only, backed by the Java getMinRadius.
		/// </summary>
		public virtual unsafe float MinRadius {
			[Register ("getMinRadius", "()F", "GetGetMinRadiusHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getMinRadius.()F", this, null);
			}
		}

		/// <summary>
		/// Cache for the draw handler.
		/// </summary>
		static Delegate? cb_draw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr, IntPtr> (n_Draw_Landroid_graphics_Canvas_));
			return cb_draw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// The Canvas handle stays owned by Java, and the wrapper only borrows it.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards drawing to Java. A null canvas is sent as a zero handle.
		/// </summary>
		[Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw (global::Android.Graphics.Canvas? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("draw.(Landroid/graphics/Canvas;)V", this, __args);
		}

		/// <summary>
		/// Cache for the hit-test handler.
		/// </summary>
		static Delegate? cb_isTouchEventInsideTheHint_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetIsTouchEventInsideTheHint_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_isTouchEventInsideTheHint_Landroid_view_MotionEvent_ == null)
				cb_isTouchEventInsideTheHint_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, IntPtr, bool> (n_IsTouchEventInsideTheHint_Landroid_view_MotionEvent_));
			return cb_isTouchEventInsideTheHint_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the MotionEvent without taking ownership and returns the override's answer as a
		/// JNI boolean.
		/// </summary>
		static bool n_IsTouchEventInsideTheHint_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsTouchEventInsideTheHint (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hit-test that passes the event to Java's isTouchEventInsideTheHint and returns its
		/// boolean.
		/// </summary>
		[Register ("isTouchEventInsideTheHint", "(Landroid/view/MotionEvent;)Z", "GetIsTouchEventInsideTheHint_Landroid_view_MotionEvent_Handler")]
		public override unsafe bool IsTouchEventInsideTheHint (global::Android.Views.MotionEvent? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isTouchEventInsideTheHint.(Landroid/view/MotionEvent;)Z", this, __args);
		}

		/// <summary>
		/// Cache for the no-argument setMinimumValue handler.
		/// </summary>
		static Delegate? cb_setMinimumValue;
#pragma warning disable 0169
		static Delegate GetSetMinimumValueHandler ()
		{
			if (cb_setMinimumValue == null)
				cb_setMinimumValue = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr> (n_SetMinimumValue));
			return cb_setMinimumValue;
		}

		/// <summary>
		/// Only the receiver needs wrapping because the method takes no arguments.
		/// </summary>
		static void n_SetMinimumValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinimumValue ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java setMinimumValue with no arguments.
		/// </summary>
		[Register ("setMinimumValue", "()V", "GetSetMinimumValueHandler")]
		public override unsafe void SetMinimumValue ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMinimumValue.()V", this, null);
		}

		/// <summary>
		/// Cache for the four-argument setShapeInfo handler.
		/// </summary>
		static Delegate? cb_setShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetSetShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_Handler ()
		{
			if (cb_setShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_ == null)
				cb_setShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Delegate) new Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr> (n_SetShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_));
			return cb_setShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_;
		}

		/// <summary>
		/// The int comes through as a plain value. Only the three object handles need wrapping, and
		/// a zero handle gives null.
		/// </summary>
		static void n_SetShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapes.CircularShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetShapeInfo (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals the view, parent and Context as handles, with nulls sent as zero, and passes
		/// the int in the third slot.
		/// </summary>
		[Register ("setShapeInfo", "(Landroid/view/View;Landroid/view/ViewGroup;ILandroid/content/Context;)V", "GetSetShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_Handler")]
		public override unsafe void SetShapeInfo (global::Android.Views.View? p0, global::Android.Views.ViewGroup? p1, int p2, global::Android.Content.Context? p3)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The signature string must list the argument types in the same order as __args, or
			// JNI will read the slots as the wrong types.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setShapeInfo.(Landroid/view/View;Landroid/view/ViewGroup;ILandroid/content/Context;)V", this, __args);
		}
	}
}
