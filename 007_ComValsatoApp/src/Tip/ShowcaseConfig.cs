/*
 * Wraps the Java class com/valsato/app/tip/ShowcaseConfig with no bound members; it can be held
 * and passed on but not configured from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Tip
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.tip']/class[@name='ShowcaseConfig']"
	[Register ("com/valsato/app/tip/ShowcaseConfig", DoNotGenerateAcw=true)]
	public class ShowcaseConfig : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/tip/ShowcaseConfig", typeof (ShowcaseConfig));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle that Java.Lang.Object uses, together with ThresholdType, for calls
		/// that target this exact class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ShowcaseConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
