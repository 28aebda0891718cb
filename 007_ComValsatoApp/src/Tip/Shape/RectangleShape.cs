/*
 * Exposes the Java class com/valsato/app/tip/shape/RectangleShape, an IShape, to .NET code. Calls
 * made from .NET go through the shared _members table, which looks up each Java constructor or
 * virtual method by name and JNI signature and invokes it on the Java object. Calls made from Java
 * into a managed subclass take the reverse path: each Register attribute names a Get...Handler
 * method that lazily builds a delegate for a static n_ method. That n_ method finds the managed
 * wrapper for the Java object and calls the matching managed member. Every route depends on
 * _members, which is created once when the type is initialized.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Tip.Shape {
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/valsato/app/tip/shape/RectangleShape", DoNotGenerateAcw=true)]
	public class RectangleShape : global::Java.Lang.Object, global::Com.Valsato.App.Tip.Shape.IShape {
		/// <summary>
		/// Gives internal callers the JNI handle of the Java class, taken from the shared _members
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base find this type's lookup table, so its invocation helpers
		/// resolve against RectangleShape.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given JNI reference or leaves it with the caller.
		/// </summary>
		protected RectangleShape (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Rect;Z)V", "")]
		public unsafe RectangleShape (global::Android.Graphics.Rect p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so a second Java object is not
			// created for this instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null Rect is passed to Java as a null reference (IntPtr.Zero).
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// StartCreateInstance yields the Java object's reference, and SetHandle binds it to
			// this wrapper and takes over the local reference. FinishCreateInstance then completes
			// construction with the same signature and arguments, so the wrapper is bound before
			// construction ends.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Rect;Z)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Rect;Z)V", this, __args);
		}

		/// <summary>
		/// Same construction sequence as the (Rect, boolean) constructor, using the one-argument
		/// Java signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Rect;)V", "")]
		public unsafe RectangleShape (global::Android.Graphics.Rect p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Rect;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Rect;)V", this, __args);
		}

		/// <summary>
		/// Same sequence for the Java constructor that takes two ints; both values are passed
		/// through unchanged.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe RectangleShape (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		/// <summary>
		/// Caches the callback delegate so it is built on the first lookup only and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_isAdjustToTarget;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute on the AdjustToTarget getter; the runtime
		/// calls it to get the native entry point when it registers a managed subclass with Java.
		/// </summary>
		static Delegate GetIsAdjustToTargetHandler ()
		{
			if (cb_isAdjustToTarget == null)
				cb_isAdjustToTarget = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAdjustToTarget);
			return cb_isAdjustToTarget;
		}

		static bool n_IsAdjustToTarget (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed wrapper for the Java this without taking ownership of the
			// reference, then reads the property, so a subclass override answers the Java call.
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdjustToTarget;
		}
#pragma warning restore 0169

		static Delegate cb_setAdjustToTarget_Z;
#pragma warning disable 0169
		static Delegate GetSetAdjustToTarget_ZHandler ()
		{
			if (cb_setAdjustToTarget_Z == null)
				cb_setAdjustToTarget_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAdjustToTarget_Z);
			return cb_setAdjustToTarget_Z;
		}

		static void n_SetAdjustToTarget_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Same lookup as the getter callback; the Java boolean arrives already converted to a
			// bool.
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdjustToTarget = p0;
		}
#pragma warning restore 0169

		/// <java-name>
		///  isAdjustToTarget ()Z
		/// </java-name>
		public virtual unsafe bool AdjustToTarget {
			[Register ("isAdjustToTarget", "()Z", "GetIsAdjustToTargetHandler")]
			get {
				const string __id = "isAdjustToTarget.()Z";
				// Null argument pointer, because isAdjustToTarget takes no parameters.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setAdjustToTarget", "(Z)V", "GetSetAdjustToTarget_ZHandler")]
			set {
				const string __id = "setAdjustToTarget.(Z)V";
				// One stack slot holds the single boolean argument for setAdjustToTarget.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-.NET entry for getHeight; it returns the possibly overridden managed Height.
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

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
			// Java-to-.NET entry for getWidth, built the same way as the height callback.
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only getHeight is bound, so there is no setter.
		/// </summary>
		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		public virtual unsafe int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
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
		/// Converts the Canvas and Paint handles into managed wrappers, without taking ownership,
		/// and passes the three ints through unchanged to the virtual Draw.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_Landroid_graphics_Paint_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Paint p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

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
			global::Com.Valsato.App.Tip.Shape.RectangleShape __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Shape.RectangleShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java target reference is wrapped as an ITarget before being handed to
			// UpdateTarget.
			global::Com.Valsato.App.Tip.Target.ITarget p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Target.ITarget> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTarget (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes the Java draw method; null Canvas or Paint arguments become null Java
		/// references, and the three ints are passed in their given order.
		/// </summary>
		[Register ("draw", "(Landroid/graphics/Canvas;Landroid/graphics/Paint;III)V", "GetDraw_Landroid_graphics_Canvas_Landroid_graphics_Paint_IIIHandler")]
		public virtual unsafe void Draw (global::Android.Graphics.Canvas p0, global::Android.Graphics.Paint p1, int p2, int p3, int p4)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;Landroid/graphics/Paint;III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("updateTarget", "(Lcom/valsato/app/tip/target/Target;)V", "GetUpdateTarget_Lcom_valsato_app_tip_target_Target_Handler")]
		public virtual unsafe void UpdateTarget (global::Com.Valsato.App.Tip.Target.ITarget p0)
		{
			const string __id = "updateTarget.(Lcom/valsato/app/tip/target/Target;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A non-null ITarget is cast to Java.Lang.Object to get its handle, so an
			// implementation that is not a Java.Lang.Object throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared by every member above: holds the Java class name and managed type, and resolves
		/// the constructors and methods named by the signature and __id strings.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/tip/shape/RectangleShape", typeof (RectangleShape));
	}
}
#pragma warning restore 0169
