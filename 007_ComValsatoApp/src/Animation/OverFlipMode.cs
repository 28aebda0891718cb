/*
 * Exposes the Java enum with its two constants, GLOW and RUBBER_BAND, as static properties. Each
 * read fetches the static field from Java again and returns its managed peer. ValueOf maps a
 * constant name to its Java value, and Values returns every constant as a managed array.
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
	/// <java-name>com/valsato/app/animation/OverFlipMode</java-name>
	[global::Android.Runtime.Register ("com/valsato/app/animation/OverFlipMode", DoNotGenerateAcw=true)]
	public sealed class OverFlipMode : global::Java.Lang.Enum {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/OverFlipMode", typeof (OverFlipMode));

		[global::Android.Runtime.Register ("GLOW")]
		public static OverFlipMode Glow {
			// TransferLocalRef hands the fresh local reference from the field read to GetObject,
			// so nothing is left for this getter to free.
			get { return global::Java.Lang.Object.GetObject<OverFlipMode> (_members.StaticFields.GetObjectValue ("GLOW.Lcom/valsato/app/animation/OverFlipMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("RUBBER_BAND")]
		public static OverFlipMode RubberBand {
			get { return global::Java.Lang.Object.GetObject<OverFlipMode> (_members.StaticFields.GetObjectValue ("RUBBER_BAND.Lcom/valsato/app/animation/OverFlipMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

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
		/// Only the runtime wraps existing Java enum constants; managed code cannot create new
		/// ones.
		/// </summary>
		internal OverFlipMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valsato/app/animation/OverFlipMode;", "")]
		public static unsafe OverFlipMode ValueOf(string p0)
		{
			// The name becomes a Java local string. The finally block frees it even when valueOf
			// fails; Java's enum valueOf rejects a name that matches no constant.
			IntPtr jnistr_p0 = JNIEnv.NewString (p0);

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jnistr_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valsato/app/animation/OverFlipMode;", __args);
				return global::Java.Lang.Object.GetObject<OverFlipMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (jnistr_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/valsato/app/animation/OverFlipMode;", "")]
		public static unsafe OverFlipMode[] Values()
		{
			// GetArray copies the Java array into an OverFlipMode[] and, through TransferLocalRef,
			// releases the array reference afterwards.
			return (OverFlipMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valsato/app/animation/OverFlipMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OverFlipMode));
		}
	}
}
