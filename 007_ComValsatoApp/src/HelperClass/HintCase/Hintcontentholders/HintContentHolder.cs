/*
 * Binds the abstract Java class HintContentHolder, which derives from the ContentHolder binding
 * rather than from Java.Lang.Object directly, and adds no methods of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.Hintcontentholders
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.hintcontentholders']/class[@name='HintContentHolder']"
	[Register ("com/valsato/app/helperClass/hintCase/hintcontentholders/HintContentHolder", DoNotGenerateAcw=true)]
	public abstract class HintContentHolder : global::Com.Valsato.App.HelperClass.HintCase.ContentHolder {

		/// <summary>
		/// The overrides below return this object, so lookups go to the hintcontentholders Java
		/// class and not to its parent class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/hintcontentholders/HintContentHolder", typeof (HintContentHolder));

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
		/// Passes the handle and its ownership straight to the ContentHolder base constructor.
		/// </summary>
		protected HintContentHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
