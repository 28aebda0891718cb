/*
 * Lets managed code create a Java content-holder animator and ask it for a ValueAnimator, and lets
 * Java reach a managed override of getAnimator. Creation allocates the Java object, binds its
 * handle to this wrapper, then runs the Java constructor. Managed calls go out through
 * GetAnimator. Java calls come in through the static n_ callback, which resolves the wrappers and
 * calls the same virtual method. Both directions use the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.Contentholderanimators {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeInContentHolderAnimator']"
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/contentholderanimators/FadeInContentHolderAnimator", DoNotGenerateAcw=true)]
	public class FadeInContentHolderAnimator : global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator {

		/// <summary>
		/// Shared by all instances. The constructors, the class handle and the getAnimator call all
		/// look up their JNI identifiers through this table, so its class name must match the Java
		/// class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/contentholderanimators/FadeInContentHolderAnimator", typeof (FadeInContentHolderAnimator));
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
		/// Used when an existing Java object is wrapped, as in the n_ callback below. transfer
		/// states whether this wrapper takes over the given reference.
		/// </summary>
		protected FadeInContentHolderAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeInContentHolderAnimator']/constructor[@name='FadeInContentHolderAnimator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FadeInContentHolderAnimator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so allocating
			// and constructing another must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than this class so that a managed subclass is created as
			// its own Java type. At this point the object is allocated but not yet constructed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object just bound, so it must come after SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeInContentHolderAnimator']/constructor[@name='FadeInContentHolderAnimator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe FadeInContentHolderAnimator (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Cached on first use so the callback delegate is built once and then reused.
		/// </summary>
		static Delegate cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by the name given in the Register attribute on GetAnimator, which the
		/// runtime uses when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_Handler ()
		{
			if (cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ == null)
				cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_);
			return cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_;
		}

		/// <summary>
		/// Java-side calls to getAnimator land here. Handles become managed wrappers with
		/// DoNotTransfer because the references still belong to the Java caller. The virtual
		/// GetAnimator then runs any managed override.
		/// </summary>
		static IntPtr n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.HelperClass.HintCase.Contentholderanimators.FadeInContentHolderAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Contentholderanimators.FadeInContentHolderAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Animation.ValueAnimator __ret = __this.GetAnimator (p0, p1);
			// Hands the Java caller a new local reference. A null animator becomes a zero handle,
			// which Java reads as null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.contentholderanimators']/class[@name='FadeInContentHolderAnimator']/method[@name='getAnimator' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.valsato.app.helperClass.hintCase.ContentHolderAnimator.OnFinishListener']]"
		[Register ("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_ContentHolderAnimator_OnFinishListener_Handler")]
		public override unsafe global::Android.Animation.ValueAnimator GetAnimator (global::Android.Views.View p0, global::Com.Valsato.App.HelperClass.HintCase.ContentHolderAnimator.IOnFinishListener p1)
		{
			const string __id = "getAnimator.(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/ContentHolderAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments are sent as zero handles so that Java receives null. Other arguments
			// pass their existing handles without creating new references.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The new wrapper owns the local reference of the returned ValueAnimator. A null
			// result from Java yields null here.
			return global::Java.Lang.Object.GetObject<global::Android.Animation.ValueAnimator> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
