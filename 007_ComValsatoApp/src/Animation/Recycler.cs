/*
 * Binds a Java Recycler class and its nested Scrap class. Recycler is created with no arguments,
 * and Scrap from a View and a boolean. Neither exposes other members here, so managed code can
 * only create the Java objects or wrap existing handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Animation
{
	/// <java-name>com/valsato/app/animation/Recycler</java-name>
	[global::Android.Runtime.Register ("com/valsato/app/animation/Recycler", DoNotGenerateAcw=true)]
	public class Recycler : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the outer class; Scrap keeps its own separate table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/Recycler", typeof (Recycler));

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
		/// Used when the runtime wraps an existing Java Recycler.
		/// </summary>
		protected Recycler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Recycler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java object already exists, so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <java-name>com/valsato/app/animation/Recycler$Scrap</java-name>
		[global::Android.Runtime.Register ("com/valsato/app/animation/Recycler$Scrap", DoNotGenerateAcw=true)]
		public class Scrap : global::Java.Lang.Object {
			/// <summary>
			/// The name uses the JVM's $ form for a nested class, which JNI lookup requires.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/Recycler$Scrap", typeof (Scrap));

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

			protected Scrap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register (".ctor", "(Landroid/view/View;Z)V", "")]
			public unsafe Scrap (global::Android.Views.View p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Landroid/view/View;Z)V";

				// Returns early when a Java Scrap already backs this instance.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Arguments go in constructor order, View then boolean. A null View becomes a null
				// JNI reference, and the signature string must keep the same order.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}
	}
}
