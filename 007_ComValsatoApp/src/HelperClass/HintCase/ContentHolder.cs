/*
 * Wraps a Java abstract class through JNI so that managed code can subclass it and Java can call
 * back into the subclass. Every call and constructor goes through one shared member table keyed by
 * the Java class name. Each Java-callable method has three parts: a lazily cached delegate, a
 * handler the runtime finds by the name in its Register attribute, and a static callback that
 * turns raw JNI handles into wrappers before calling the managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Valsato.App.HelperClass.HintCase {
	[Register ("com/valsato/app/helperClass/hintCase/ContentHolder", DoNotGenerateAcw = true)]
	public abstract class ContentHolder : Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class's methods and fields; every invocation below resolves
		/// through it by name plus JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/ContentHolder", typeof (ContentHolder));

		/// <summary>
		/// Callback delegates cached after their first creation and reused for every later
		/// registration.
		/// </summary>
		static Delegate cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_;
		static Delegate cb_onLayout;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer tells whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected ContentHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ContentHolder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java itself
			// constructs a managed subclass, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the new local reference, which becomes its handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetGetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ == null)
				cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_);
			return cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_;
		}

		static IntPtr n_GetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Every incoming handle is borrowed with DoNotTransfer because the caller still owns
			// it; the view returned by GetView goes back to Java as a new local reference.
			ContentHolder __this = Java.Lang.Object.GetObject<ContentHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			HintCase p1 = Java.Lang.Object.GetObject<HintCase> (native_p1, JniHandleOwnership.DoNotTransfer);
			Android.Views.ViewGroup p2 = Java.Lang.Object.GetObject<Android.Views.ViewGroup> (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetView (p0, p1, p2));
		}

		[Register ("getView", "(Landroid/content/Context;Lcom/valsato/app/helperClass/hintCase/HintCase;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_Handler")]
		public abstract Android.Views.View GetView (Android.Content.Context p0, HintCase p1, Android.Views.ViewGroup p2);

		static Delegate GetOnLayoutHandler ()
		{
			if (cb_onLayout == null)
				cb_onLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLayout);
			return cb_onLayout;
		}

		static void n_OnLayout (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<ContentHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnLayout ();
		}

		[Register ("onLayout", "()V", "GetOnLayoutHandler")]
		public virtual unsafe void OnLayout ()
		{
			// The member table chooses between a virtual and a non-virtual call, so a managed
			// override that calls base reaches the Java method instead of looping back into
			// itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLayout.()V", this, null);
		}
	}
}
