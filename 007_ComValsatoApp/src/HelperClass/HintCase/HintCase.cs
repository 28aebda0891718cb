/*
 * Binds the Java class HintCase as a managed peer that declares no callable methods, only the
 * handle plumbing shared by these bindings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='HintCase']"
	[Register ("com/valsato/app/helperClass/hintCase/HintCase", DoNotGenerateAcw=true)]
	public class HintCase : global::Java.Lang.Object {

		/// <summary>
		/// The class handle and peer type below are read from this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/HintCase", typeof (HintCase));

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
		/// The runtime uses this to wrap an existing Java HintCase; C# code cannot create one with
		/// new.
		/// </summary>
		protected HintCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
