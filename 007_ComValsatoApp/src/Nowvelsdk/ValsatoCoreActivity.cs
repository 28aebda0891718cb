/*
 * Managed peer of the Java activity com/valsato/app/nowvelsdk/ValsatoCoreActivity, derived from
 * AppCompatActivity; it adds no bound members, so managed code sees only what AppCompatActivity
 * offers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Nowvelsdk
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.nowvelsdk']/class[@name='ValsatoCoreActivity']"
	[Register ("com/valsato/app/nowvelsdk/ValsatoCoreActivity", DoNotGenerateAcw=true)]
	public class ValsatoCoreActivity : global::AndroidX.AppCompat.App.AppCompatActivity {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/nowvelsdk/ValsatoCoreActivity", typeof (ValsatoCoreActivity));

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
		/// Used when an existing Java ValsatoCoreActivity is wrapped; with DoNotGenerateAcw set, no
		/// Java callable wrapper is generated for this type, so its Java side is the class named in
		/// Register.
		/// </summary>
		protected ValsatoCoreActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
