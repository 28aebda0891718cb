/*
 * Binds com/valsato/app/models/photoLayout/TextBoxModel so Java instances can be held as a typed
 * managed object; no methods or fields of the Java class are bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.PhotoLayout
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.photoLayout']/class[@name='TextBoxModel']"
	[Register ("com/valsato/app/models/photoLayout/TextBoxModel", DoNotGenerateAcw=true)]
	public class TextBoxModel : global::Java.Lang.Object {

		/// <summary>
		/// Created once per type and shared by all wrappers; the JNI name here is what class_ref
		/// and ThresholdClass resolve to a class handle.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/photoLayout/TextBoxModel", typeof (TextBoxModel));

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

		protected TextBoxModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
