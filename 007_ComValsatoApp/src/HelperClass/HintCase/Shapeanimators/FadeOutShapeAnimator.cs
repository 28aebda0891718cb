/*
 * Exposes a Java fade-out animator class to C#, routing its constructors and getAnimator through
 * the _members JNI table. Outbound calls marshal managed wrappers to handles and invoke the Java
 * method. Inbound calls reach n_GetAnimator… through the handler that the Register attribute
 * names, so a C# override of GetAnimator answers Java callers. The construction order (create,
 * attach handle, run the Java constructor) matches the fade-in class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.Shapeanimators {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.shapeanimators']/class[@name='FadeOutShapeAnimator']"
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/shapeanimators/FadeOutShapeAnimator", DoNotGenerateAcw=true)]
	public class FadeOutShapeAnimator : global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator {
		/// <summary>
		/// Resolves the Java class by this exact name. All members below depend on it, so a
		/// mismatch breaks every call.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/shapeanimators/FadeOutShapeAnimator", typeof (FadeOutShapeAnimator));

		/// <summary>
		/// JNI class handle for the Java type.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These values identify the declaring Java class and managed type to the base class's
		/// dispatch logic.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with transfer deciding who owns the reference.
		/// </summary>
		protected FadeOutShapeAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FadeOutShapeAnimator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Because GetType() is passed, a managed subclass gets its own Java class
				// instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaching the handle before FinishCreateInstance means Java-side calls made
				// during construction already map back to this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Forwards the int to the Java (I)V constructor. Otherwise it matches the no-argument
		/// path.
		/// </summary>
		[Register (".ctor", "(I)V", "")]
		public unsafe FadeOutShapeAnimator (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached after the first handler request.
		/// </summary>
		static Delegate? cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this handler up by the name given in the Register attribute on
		/// GetAnimator and uses it to route Java calls to a C# override. CreateDelegate adds
		/// exception marshalling.
		/// </summary>
		static Delegate GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_Handler ()
		{
			if (cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_ == null)
				cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_));
			return cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_;
		}

		/// <summary>
		/// Wraps the receiver and the three arguments, leaving ownership with the Java caller, then
		/// calls the virtual GetAnimator.
		/// </summary>
		static IntPtr n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapeanimators.FadeOutShapeAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shape> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Converts the result to a local reference for Java. A null result stays null.
			return JNIEnv.ToLocalJniHandle (__this.GetAnimator (p0, p1, p2));
		}
#pragma warning restore 0169

		[Register ("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/Shape;Lcom/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_Handler")]
		public override unsafe global::Android.Animation.ValueAnimator? GetAnimator (global::Android.Views.View? p0, global::Com.Valsato.App.HelperClass.HintCase.Shape? p1, global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener? p2)
		{
			// Null arguments become zero handles, which is JNI null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Uses non-virtual dispatch to this class's Java method when called from a managed
			// subclass, which stops an override's base call from recursing. The returned local
			// reference goes to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.Animation.ValueAnimator> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnimator.(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/Shape;Lcom/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
