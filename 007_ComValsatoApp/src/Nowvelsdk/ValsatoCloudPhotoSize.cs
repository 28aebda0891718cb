/*
 * Binds the Java enum com/valsato/app/nowvelsdk/ValsatoCloudPhotoSize as a Java.Lang.Enum subclass
 * but exposes none of its constants, so values are only obtained as wrappers of Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Nowvelsdk
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.nowvelsdk']/class[@name='ValsatoCloudPhotoSize']"
	[Register ("com/valsato/app/nowvelsdk/ValsatoCloudPhotoSize", DoNotGenerateAcw=true)]
	public class ValsatoCloudPhotoSize : global::Java.Lang.Enum {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/nowvelsdk/ValsatoCloudPhotoSize", typeof (ValsatoCloudPhotoSize));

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
		/// The runtime's way to wrap an existing enum constant; managed code cannot make new ones,
		/// as with any Java enum.
		/// </summary>
		protected ValsatoCloudPhotoSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
