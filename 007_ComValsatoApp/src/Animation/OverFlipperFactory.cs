/*
 * Binds a Java factory class that exposes only a no-argument constructor, so managed code can only
 * create one or wrap an existing instance.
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
using Java.Util;

namespace Com.Valsato.App.Animation
{
	/// <java-name>com/valsato/app/animation/OverFlipperFactory</java-name>
	[global::Android.Runtime.Register ("com/valsato/app/animation/OverFlipperFactory", DoNotGenerateAcw=true)]
	public class OverFlipperFactory : global::Java.Lang.Object {
		/// <summary>
		/// The Java class name here must match exactly, or calls through this peer table fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/OverFlipperFactory", typeof (OverFlipperFactory));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether the JNI reference is adopted.
		/// </summary>
		protected OverFlipperFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OverFlipperFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when a Java object already backs this instance, as happens when the
			// object is activated from Java.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Starts from the runtime type, so a managed subclass gets a matching Java
			// counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
