/*
 * Binds the abstract Java class Shape, a drawing and hit-testing contract: a subclass draws on a
 * Canvas, tests whether a MotionEvent falls inside the hint, sets a minimum value and takes its
 * shape information from a View, its parent ViewGroup, an int and a Context.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase']/class[@name='Shape']"
	[Register ("com/valsato/app/helperClass/hintCase/Shape", DoNotGenerateAcw=true)]
	public abstract class Shape : global::Java.Lang.Object {

		/// <summary>
		/// Every handle and type reported below comes from this object; its JNI name must equal the
		/// Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/Shape", typeof (Shape));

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
		protected Shape (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public abstract void Draw (global::Android.Graphics.Canvas p0);

		/// <summary>
		/// The Z in the signature means the Java method returns a boolean, which maps to bool here.
		/// </summary>
		[Register ("isTouchEventInsideTheHint", "(Landroid/view/MotionEvent;)Z", "GetIsTouchEventInsideTheHint_Landroid_view_MotionEvent_Handler")]
		public abstract bool IsTouchEventInsideTheHint (global::Android.Views.MotionEvent p0);

		/// <summary>
		/// Takes no arguments and returns nothing, per the ()V signature.
		/// </summary>
		[Register ("setMinimumValue", "()V", "GetSetMinimumValueHandler")]
		public abstract void SetMinimumValue ();

		/// <summary>
		/// The four parameters follow the JNI signature in order: View, ViewGroup, int, Context.
		/// </summary>
		[Register ("setShapeInfo", "(Landroid/view/View;Landroid/view/ViewGroup;ILandroid/content/Context;)V", "GetSetShapeInfo_Landroid_view_View_Landroid_view_ViewGroup_ILandroid_content_Context_Handler")]
		public abstract void SetShapeInfo (global::Android.Views.View p0, global::Android.Views.ViewGroup p1, int p2, global::Android.Content.Context p3);
	}
}
