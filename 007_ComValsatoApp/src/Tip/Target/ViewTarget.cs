/*
 * Exposes the Java class com/valsato/app/tip/target/ViewTarget to managed code as an ITarget. Each
 * public constructor creates the Java object through _members in two steps, StartCreateInstance
 * and then FinishCreateInstance, and adopts the returned local reference as this peer's handle
 * between them. Bounds and Point call the Java getters with virtual dispatch and wrap the returned
 * references. The static n_ methods are the route back from Java, forwarding to the managed
 * properties so that an override in a managed subclass can answer calls made from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Valsato.App.Tip.Target
{
	[global::Android.Runtime.RegisterAttribute ("com/valsato/app/tip/target/ViewTarget", DoNotGenerateAcw = true)]
	public class ViewTarget : global::Java.Lang.Object, global::Com.Valsato.App.Tip.Target.ITarget
	{
		static Delegate cb_getBounds;

		/// <summary>
		/// Handle of the ViewTarget class taken from _members; new hides the inherited member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The class for the Java type this peer is bound to, read from _members rather than from
		/// the instance's runtime class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer decides who
		/// owns that reference.
		/// </summary>
		protected ViewTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/view/View;)V", "")]
		public unsafe ViewTarget (global::Android.Views.View p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so creating
			// another here would produce a second object.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			// Passing GetType lets a managed subclass be created as its own Java type; the handle
			// is set before FinishCreateInstance runs the Java constructor, so the peer already
			// owns the local reference when that constructor executes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;)V", this, __args);
		}

		[global::Android.Runtime.Register (".ctor", "(ILandroid/app/Activity;)V", "")]
		public unsafe ViewTarget (int p0, global::Android.App.Activity p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// An int first, then the Activity, matching "(ILandroid/app/Activity;)V"; a null
			// activity is passed as a null reference.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);

			var __r = _members.InstanceMethods.StartCreateInstance ("(ILandroid/app/Activity;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ILandroid/app/Activity;)V", this, __args);
		}

		static Delegate GetGetBoundsHandler ()
		{
			if (cb_getBounds == null)
				cb_getBounds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBounds);
			return cb_getBounds;
		}

		static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Tip.Target.ViewTarget __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Target.ViewTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the managed Bounds result; a null Rect becomes a
			// zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Bounds);
		}

		public virtual unsafe global::Android.Graphics.Rect Bounds {
			[global::Android.Runtime.Register ("getBounds", "()Landroid/graphics/Rect;", "GetGetBoundsHandler")]
			get {
				// The key joins the Java method name and its signature; TransferLocalRef makes the
				// returned wrapper own and release the local reference.
				const string __id = "getBounds.()Landroid/graphics/Rect;";
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPoint;

		static Delegate GetGetPointHandler ()
		{
			if (cb_getPoint == null)
				cb_getPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoint);
			return cb_getPoint;
		}

		static IntPtr n_GetPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Tip.Target.ViewTarget __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Target.ViewTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as n_GetBounds, returning a local reference to the Point.
			return JNIEnv.ToLocalJniHandle (__this.Point);
		}

		public virtual unsafe global::Android.Graphics.Point Point {
			[global::Android.Runtime.Register ("getPoint", "()Landroid/graphics/Point;", "GetGetPointHandler")]
			get {
				const string __id = "getPoint.()Landroid/graphics/Point;";
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/tip/target/ViewTarget", typeof (ViewTarget));

		public static class InterfaceConsts {

			[Register ("NONE")]
			public static global::Com.Valsato.App.Tip.Target.ITarget None {
				get {
					// Reads the static NONE field on every access with no caching, and wraps the
					// reference it returns as an ITarget.
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Tip.Target.ITarget> (_members.StaticFields.GetObjectValue ("NONE.Lcom/valsato/app/tip/target/Target;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
