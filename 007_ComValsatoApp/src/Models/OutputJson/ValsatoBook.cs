/*
 * Binding peer for the Java class com/valsato/app/models/outputJson/ValsatoBook, holding no
 * members of its own; instances exist only as wrappers around Java objects the runtime passes in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.OutputJson
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.outputJson']/class[@name='ValsatoBook']"
	[Register ("com/valsato/app/models/outputJson/ValsatoBook", DoNotGenerateAcw=true)]
	public class ValsatoBook : global::Java.Lang.Object {

		/// <summary>
		/// Static, so it is shared by every ValsatoBook wrapper; it records both the JNI class name
		/// and typeof(ValsatoBook).
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/outputJson/ValsatoBook", typeof (ValsatoBook));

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

		protected ValsatoBook (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
