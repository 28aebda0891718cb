/*
 * Gives managed code a wrapper over a Java content-holder animator that hands out a ValueAnimator
 * for a view and a finish listener. Each constructor allocates the Java object, attaches its
 * handle to this wrapper and only then runs the Java constructor. GetAnimator forwards managed
 * calls to Java. The static n_ method receives calls made from Java and routes them back through
 * the virtual GetAnimator. One static _members table, shared across instances, supplies the JNI
 * identifiers in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.Contentholderanimators {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeOutContentHolderAnimator']"
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/contentholderanimators/FadeOutContentHolderAnimator", DoNotGenerateAcw=true)]
	public class FadeOutContentHolderAnimator : global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator {

		/// <summary>
		/// All JNI lookups in this class go through this table. The string is the Java class name
		/// in slash form and must match it exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/contentholderanimators/FadeOutContentHolderAnimator", typeof (FadeOutContentHolderAnimator));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps a Java object that already exists, such as one arriving through the n_ callback.
		/// transfer tells this wrapper whether it now owns the reference.
		/// </summary>
		protected FadeOutContentHolderAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeOutContentHolderAnimator']/constructor[@name='FadeOutContentHolderAnimator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FadeOutContentHolderAnimator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper, so a second one
			// is never allocated.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type returned by GetType(), so a managed
			// subclass gets its own Java type. No constructor has run yet.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference from the allocation to this wrapper to
			// manage.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeOutContentHolderAnimator']/constructor[@name='FadeOutContentHolderAnimator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe FadeOutContentHolderAnimator (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The int goes unchanged into a one-element argument array. The same array is used for
			// the allocation and for the Java (I)V constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Holds the callback delegate once it is built, so repeated registrations reuse it.
		/// </summary>
		static Delegate cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_;
#pragma warning disable 0169
		static Delegate GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_Handler ()
		{
			if (cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ == null)
				cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_);
			return cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_;
		}

		/// <summary>
		/// Receives getAnimator calls from Java. DoNotTransfer is used for every handle because the
		/// Java caller keeps ownership of them.
		/// </summary>
		static IntPtr n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.HelperClass.HintCase.Contentholderanimators.FadeOutContentHolderAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Contentholderanimators.FadeOutContentHolderAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here means a managed subclass's override supplies the animator.
			global::Android.Animation.ValueAnimator __ret = __this.GetAnimator (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeOutContentHolderAnimator']/method[@name='getAnimator' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.valsato.app.helperClass.hintCase.ContentHolderAnimator.OnFinishListener']]"
		[Register ("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_Handler")]
		public override unsafe global::Android.Animation.ValueAnimator GetAnimator (global::Android.Views.View p0, global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener p1)
		{
			// Java method name plus signature. Any mismatch with the Java declaration makes the
			// method lookup fail.
			const string __id = "getAnimator.(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Takes ownership of the returned local reference. A zero handle from Java becomes
			// null.
			return global::Java.Lang.Object.GetObject<global::Android.Animation.ValueAnimator> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
