/*
 * Binds the Java class AlertDialogMessage as a managed peer that has no callable members of its
 * own, only the JNI plumbing a Java.Lang.Object subclass needs, plus a nested callback interface
 * whose two methods each receive the clicked Android View.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Core
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.core']/class[@name='AlertDialogMessage']"
	[Register ("com/valsato/app/core/AlertDialogMessage", DoNotGenerateAcw=true)]
	public class AlertDialogMessage : global::Java.Lang.Object {

		/// <summary>
		/// Every handle and type below comes from this one object, so its JNI name must match the
		/// Register name on the class or the class lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/AlertDialogMessage", typeof (AlertDialogMessage));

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
		/// This protected constructor is the only way to get an instance: the runtime wraps an
		/// existing Java object by its handle, and transfer tells how that reference is owned.
		/// </summary>
		protected AlertDialogMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.valsato.app.core']/interface[@name='AlertDialogMessage.OnAlertDialogItemClick']"
		[Register ("com/valsato/app/core/AlertDialogMessage$OnAlertDialogItemClick", DoNotGenerateAcw=true)]
		public partial interface IOnAlertDialogItemClick : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// Java finds each callback by this name and the JNI signature, which takes a View and
			/// returns void.
			/// </summary>
			[Register ("onNegativeButtonClick", "(Landroid/view/View;)V", "GetOnNegativeButtonClick_Landroid_view_View_Handler")]
			void OnNegativeButtonClick (global::Android.Views.View p0);

			[Register ("onPositiveButtonClick", "(Landroid/view/View;)V", "GetOnPositiveButtonClick_Landroid_view_View_Handler")]
			void OnPositiveButtonClick (global::Android.Views.View p0);
		}
	}
}
