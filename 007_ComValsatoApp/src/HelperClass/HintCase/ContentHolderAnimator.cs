/*
 * Binds the abstract Java class ContentHolderAnimator. A subclass must implement GetAnimator,
 * which gets a View and an IOnFinishListener and returns an Android ValueAnimator, and the nested
 * listener interface declares no methods on the C# side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='ContentHolderAnimator']"
	[Register ("com/valsato/app/helperClass/hintCase/ContentHolderAnimator", DoNotGenerateAcw=true)]
	public abstract class ContentHolderAnimator : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member below; the JNI name has to equal the Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/ContentHolderAnimator", typeof (ContentHolderAnimator));

		/// <summary>
		/// The JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared _members makes member lookups for this peer resolve against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same handle as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is ContentHolderAnimator itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; transfer tells how the passed reference
		/// is owned.
		/// </summary>
		protected ContentHolderAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='ContentHolderAnimator']/method[@name='getAnimator' and count(parameter)=2]"
		[Register ("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_Handler")]
		public abstract global::Android.Animation.ValueAnimator GetAnimator (global::Android.Views.View p0, global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener p1);

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/interface[@name='ContentHolderAnimator.OnFinishListener']"
		[Register ("com/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener", DoNotGenerateAcw=true)]
		public partial interface IOnFinishListener : IJavaObject, IDisposable, IJavaPeerable {
		}
	}
}
