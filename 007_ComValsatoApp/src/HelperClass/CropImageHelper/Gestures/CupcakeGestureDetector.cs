/*
 * Binds the Java class CupcakeGestureDetector as a bare managed peer: it exposes no methods, so C#
 * code can hold and pass the object but not call into it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.CropImageHelper.Gestures
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.cropImageHelper.gestures']/class[@name='CupcakeGestureDetector']"
	[Register ("com/valsato/app/helperClass/cropImageHelper/gestures/CupcakeGestureDetector", DoNotGenerateAcw=true)]
	public class CupcakeGestureDetector : global::Java.Lang.Object {

		/// <summary>
		/// The single source for the class handle and peer type returned below; its JNI name must
		/// match the Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/cropImageHelper/gestures/CupcakeGestureDetector", typeof (CupcakeGestureDetector));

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
		/// Used by the runtime to wrap an existing Java object; there is no public constructor.
		/// </summary>
		protected CupcakeGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
