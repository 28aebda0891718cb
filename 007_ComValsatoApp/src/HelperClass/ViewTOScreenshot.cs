/*
 * Binds the Java class ViewTOScreenshot as a managed peer with no callable members, plus a nested
 * listener interface through which Java reports the result of a save.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass']/class[@name='ViewTOScreenshot']"
	[Register ("com/valsato/app/helperClass/ViewTOScreenshot", DoNotGenerateAcw=true)]
	public class ViewTOScreenshot : global::Java.Lang.Object {

		/// <summary>
		/// The class handle and peer type below come from this object; its JNI name must match the
		/// Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/ViewTOScreenshot", typeof (ViewTOScreenshot));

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
		/// Instances come only from the runtime wrapping an existing Java object.
		/// </summary>
		protected ViewTOScreenshot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.valsato.app.helperClass']/interface[@name='ViewTOScreenshot.OnSaveResultListener']"
		[Register ("com/valsato/app/helperClass/ViewTOScreenshot$OnSaveResultListener", DoNotGenerateAcw=true)]
		public partial interface IOnSaveResultListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// Takes a boolean, a String, a Java Object and another String, in that order, matching
			/// the JNI signature exactly.
			/// </summary>
			[Register ("onSaveResult", "(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler")]
			void OnSaveResult (bool p0, string p1, global::Java.Lang.Object p2, string p3);
		}
	}
}
