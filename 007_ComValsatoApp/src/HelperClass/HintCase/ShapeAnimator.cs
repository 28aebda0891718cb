/*
 * Binds the abstract Java class ShapeAnimator. A subclass must implement GetAnimator, which takes
 * a View, the Shape to animate and an IOnFinishListener and returns an Android ValueAnimator; the
 * nested listener interface declares no methods on the C# side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='ShapeAnimator']"
	[Register ("com/valsato/app/helperClass/hintCase/ShapeAnimator", DoNotGenerateAcw=true)]
	public abstract class ShapeAnimator : global::Java.Lang.Object {

		/// <summary>
		/// The shared member table that the properties below read; the JNI name must equal the
		/// Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/ShapeAnimator", typeof (ShapeAnimator));

		/// <summary>
		/// The handle of the Java class, not of an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Makes member lookups for this peer resolve against the ShapeAnimator Java class.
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
		/// Returns the managed type registered in _members, which is ShapeAnimator itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; transfer tells how the passed reference
		/// is owned.
		/// </summary>
		protected ShapeAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='ShapeAnimator']/method[@name='getAnimator' and count(parameter)=3]"
		[Register ("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/Shape;Lcom/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_Handler")]
		public abstract global::Android.Animation.ValueAnimator GetAnimator (global::Android.Views.View p0, global::Com.Valsato.App.HelperClass.HintCase.Shape p1, global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener p2);

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/interface[@name='ShapeAnimator.OnFinishListener']"
		[Register ("com/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener", DoNotGenerateAcw=true)]
		public partial interface IOnFinishListener : IJavaObject, IDisposable, IJavaPeerable {
		}
	}
}
