/*
 * Binds the Java class BookAlertDialog as a managed peer with no callable members of its own, plus
 * a nested callback interface for its two buttons; unlike AlertDialogMessage's listener, these
 * callbacks receive values rather than a View.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Core
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.core']/class[@name='BookAlertDialog']"
	[Register ("com/valsato/app/core/BookAlertDialog", DoNotGenerateAcw=true)]
	public class BookAlertDialog : global::Java.Lang.Object {

		/// <summary>
		/// The overrides and class_ref below all read this object, so its JNI name must stay
		/// identical to the Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/BookAlertDialog", typeof (BookAlertDialog));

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
		/// Instances come only from the runtime wrapping an existing Java object; transfer tells
		/// how the passed reference is owned.
		/// </summary>
		protected BookAlertDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.valsato.app.core']/interface[@name='BookAlertDialog.OnAlertDialogItemClick']"
		[Register ("com/valsato/app/core/BookAlertDialog$OnAlertDialogItemClick", DoNotGenerateAcw=true)]
		public partial interface IOnAlertDialogItemClick : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The signature (I)V means the callback takes one int and returns nothing.
			/// </summary>
			[Register ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
			void OnNegativeButtonClick (int p0);

			/// <summary>
			/// Takes an int, a String, another int and a Java Object, in that order, matching the
			/// JNI signature exactly.
			/// </summary>
			[Register ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
			void OnPositiveButtonClick (int p0, string p1, int p2, global::Java.Lang.Object p3);
		}
	}
}
