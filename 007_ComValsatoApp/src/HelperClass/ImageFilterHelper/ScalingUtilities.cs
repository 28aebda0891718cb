/*
 * Exposes static Java image-scaling helpers to managed code through JNI, along with a nested
 * wrapper for the Java enum whose values are passed to them. Each static method packs its
 * arguments into a stack-allocated JNI argument array in signature order. It then calls the Java
 * method through the shared member table and wraps any returned object while taking ownership of
 * its local reference. Every helper takes a ScalingLogic value as its last argument, which comes
 * from the Crop or Fit properties, from ValueOf or from Values. Any null object argument reaches
 * Java as a null reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.ImageFilterHelper {
	[Register ("com/valsato/app/helperClass/imageFilterHelper/ScalingUtilities", DoNotGenerateAcw = true)]
	public class ScalingUtilities : Java.Lang.Object {
		/// <summary>
		/// Member table for the outer Java class; every static helper below resolves its Java
		/// method here by name plus JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/imageFilterHelper/ScalingUtilities", typeof (ScalingUtilities));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer controls
		/// whether the reference is adopted.
		/// </summary>
		protected ScalingUtilities (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ScalingUtilities () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object was created from the Java side and must
			// not be created twice.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Adopting the local reference makes this wrapper responsible for releasing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("calculateDstRect", "(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Rect;", "")]
		public static unsafe Android.Graphics.Rect CalculateDstRect (int p0, int p1, int p2, int p3, ScalingUtilities.ScalingLogic p4)
		{
			// Five slots, matching the four ints and one object in the JNI signature; the
			// stackalloc array lives only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// A null mode becomes a zero handle, so Java receives null.
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
			// TransferLocalRef gives the returned Rect wrapper ownership of the local reference,
			// so it is released together with the wrapper.
			return Java.Lang.Object.GetObject<Android.Graphics.Rect> (_members.StaticMethods.InvokeObjectMethod ("calculateDstRect.(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Rect;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("calculateSampleSize", "(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)I", "")]
		public static unsafe int CalculateSampleSize (int p0, int p1, int p2, int p3, ScalingUtilities.ScalingLogic p4)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
			// The result is a primitive int, returned directly with no wrapper and no reference to
			// release.
			return _members.StaticMethods.InvokeInt32Method ("calculateSampleSize.(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)I", __args);
		}

		[Register ("calculateSrcRect", "(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Rect;", "")]
		public static unsafe Android.Graphics.Rect CalculateSrcRect (int p0, int p1, int p2, int p3, ScalingUtilities.ScalingLogic p4)
		{
			// Same argument layout as CalculateDstRect; only the Java method being called differs.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
			return Java.Lang.Object.GetObject<Android.Graphics.Rect> (_members.StaticMethods.InvokeObjectMethod ("calculateSrcRect.(IIIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Rect;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createScaledBitmap", "(Landroid/graphics/Bitmap;IILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", "")]
		public static unsafe Android.Graphics.Bitmap CreateScaledBitmap (Android.Graphics.Bitmap p0, int p1, int p2, ScalingUtilities.ScalingLogic p3)
		{
			// Four slots in signature order: bitmap handle, two ints, then the mode handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((Java.Lang.Object) p3).Handle);
			// The returned Bitmap wrapper adopts the local reference returned by the call.
			return Java.Lang.Object.GetObject<Android.Graphics.Bitmap> (_members.StaticMethods.InvokeObjectMethod ("createScaledBitmap.(Landroid/graphics/Bitmap;IILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("decodeFile", "(Ljava/lang/String;IILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", "")]
		public static unsafe Android.Graphics.Bitmap DecodeFile (string p0, int p1, int p2, ScalingUtilities.ScalingLogic p3)
		{
			// The managed string is copied into a new Java string whose local reference this
			// method must free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((Java.Lang.Object) p3).Handle);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("decodeFile.(Ljava/lang/String;IILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", __args);
				return Java.Lang.Object.GetObject<Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the temporary string reference is
				// released on every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("decodeResource", "(Landroid/content/res/Resources;IIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", "")]
		public static unsafe Android.Graphics.Bitmap DecodeResource (Android.Content.Res.Resources p0, int p1, int p2, int p3, ScalingUtilities.ScalingLogic p4)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			// The resources object comes first, followed by the three ints in order and then the
			// mode.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
			return Java.Lang.Object.GetObject<Android.Graphics.Bitmap> (_members.StaticMethods.InvokeObjectMethod ("decodeResource.(Landroid/content/res/Resources;IIILcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;)Landroid/graphics/Bitmap;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Managed view of a Java enum; its only constructor is internal, so instances come from
		/// Java through the properties and methods below.
		/// </summary>
		[Register ("com/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic", DoNotGenerateAcw = true)]
		public sealed class ScalingLogic : Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.imageFilterHelper']/class[@name='ScalingUtilities.ScalingLogic']/field[@name='CROP']"
			[Register ("CROP")]
			public static Com.Valsato.App.HelperClass.ImageFilterHelper.ScalingUtilities.ScalingLogic Crop {
				get {
					// Reads the Java static field on every access and wraps the reference it
					// returns; nothing is cached on the managed side.
					return Java.Lang.Object.GetObject<Com.Valsato.App.HelperClass.ImageFilterHelper.ScalingUtilities.ScalingLogic>(_members.StaticFields.GetObjectValue("CROP.Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.imageFilterHelper']/class[@name='ScalingUtilities.ScalingLogic']/field[@name='FIT']"
			[Register ("FIT")]
			public static Com.Valsato.App.HelperClass.ImageFilterHelper.ScalingUtilities.ScalingLogic Fit {
				get {
					return Java.Lang.Object.GetObject<Com.Valsato.App.HelperClass.ImageFilterHelper.ScalingUtilities.ScalingLogic>(_members.StaticFields.GetObjectValue("FIT.Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The new modifier hides the member table inherited from Java.Lang.Enum, so lookups in
			/// this class use the nested Java class name with its $ separator.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic", typeof (ScalingLogic));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Called when a Java enum reference is wrapped; no public constructor exists.
			/// </summary>
			internal ScalingLogic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;", "")]
			public static unsafe ScalingUtilities.ScalingLogic ValueOf (string p0)
			{
				// Converts the name into a temporary Java string, which the finally block frees
				// whether or not valueOf succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;", __args);
					return Java.Lang.Object.GetObject<ScalingUtilities.ScalingLogic> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;", "")]
			public static unsafe ScalingUtilities.ScalingLogic[] Values ()
			{
				// GetArray converts the Java array into a managed array of enum wrappers, and
				// TransferLocalRef lets it release the array reference.
				return (ScalingUtilities.ScalingLogic[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valsato/app/helperClass/imageFilterHelper/ScalingUtilities$ScalingLogic;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (ScalingUtilities.ScalingLogic));
			}
		}
		
	}
}
