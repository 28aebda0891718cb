/*
 * Exposes a Java hint-content class and its nested Builder to C# by forwarding each managed member
 * over JNI to the matching Java field, constructor or method. Each call finds its target through a
 * per-class JniPeerMembers table, keyed by a string that joins the Java name and JNI signature. It
 * packs the arguments into a stack array of JniArgumentValue and wraps any returned Java reference
 * in a managed peer. The overridable members also have static n_ callbacks, built lazily by
 * Get...Handler methods, through which Java reaches a C# override. The Builder setters each return
 * a Builder so calls can be chained, and Build returns the holder whose GetView yields an Android
 * View.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Com.Valsato.App.HelperClass.HintCase;
using Com.Valsato.App.HelperClass.HintCase.Hintcontentholders;
using System;

namespace Com.Valsato.App.HelperClass.HintCase.CustomBlock {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']"
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder", DoNotGenerateAcw=true)]
	public class CustomHintContentHolder : global::Com.Valsato.App.HelperClass.HintCase.Hintcontentholders.HintContentHolder {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/field[@name='BACKGROUND_COLOR_TRANSPARENT']"
		[Register ("BACKGROUND_COLOR_TRANSPARENT")]
		public const int BackgroundColorTransparent = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/field[@name='NO_IMAGE']"
		[Register ("NO_IMAGE")]
		public const int NoImage = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/field[@name='actionButtonText']"
		[Register ("actionButtonText")]
		public string ActionButtonText {
			// Reads the Java instance field directly rather than through a getter method; the id
			// joins the field name with its JNI type, and _members caches the resolved field ID.
			// GetString with TransferLocalRef turns the returned local reference into a .NET
			// string and releases that reference, and a null Java field comes back as null.
			get {
				const string __id = "actionButtonText.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes straight into the Java object's field, so no managed copy exists and later
			// reads return whatever Java code has stored since.
			set {
				const string __id = "actionButtonText.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Once stored, the field keeps the Java string reachable on its own, so the
					// temporary local reference is deleted in finally, even if SetValue throws, to
					// keep the thread's limited local reference table from filling up.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lookup table for the outer Java class: it caches method and field IDs under the __id
		/// strings used below and records the managed type, which the invoke calls compare against
		/// the runtime type to spot managed subclasses.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder", typeof (CustomHintContentHolder));

		/// <summary>
		/// Raw JNI class handle of the outer Java class, read from _members; it is owned by the
		/// table, not a new reference, so callers should not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's own table, so calls made on
		/// this peer resolve against the CustomHintContentHolder Java class and not its base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the class where virtual dispatch stops: when the
		/// runtime type is a managed subclass, calls go to this Java implementation non-virtually
		/// instead of looping back into the C# override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle without creating a new Java object; the runtime
		/// uses it when GetObject must build a peer for a reference that Java returned, and
		/// transfer says whether the wrapper takes ownership of the handle.
		/// </summary>
		protected CustomHintContentHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for getView callbacks, filled on first request by the handler method
		/// named in the Register attribute below; the static field also keeps it reachable while
		/// native code holds a pointer to it.
		/// </summary>
		static Delegate? cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_;
		/// <summary>
		/// GetView calls the Java getView with the three arguments and wraps the View it returns.
		/// Null managed arguments reach Java as null, and the ! on the result only silences the
		/// nullable warning without checking the value.
		/// </summary>
		[Register ("getView", "(Landroid/content/Context;Lcom/valsato/app/helperClass/hintCase/HintCase;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_Handler")]
		public override unsafe global::Android.Views.View GetView (global::Android.Content.Context? p0, global::Com.Valsato.App.HelperClass.HintCase.HintCase p1, global::Android.Views.ViewGroup? p2)
		{
			const string __id = "getView.(Landroid/content/Context;Lcom/valsato/app/helperClass/hintCase/HintCase;Landroid/view/ViewGroup;)Landroid/view/View;";
			try {
				// The argument array lives on the stack, so no managed allocation is made per
				// call, and it is only valid until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The id pairs the Java method name with its JNI signature, and that pair selects
				// this exact method; if either part stops matching the Java class, the lookup
				// fails at run time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and releases it; if a managed peer already exists for that Java object,
				// that peer is returned instead of a new one.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// KeepAlive keeps each managed argument reachable until the Java call has
				// returned, so a finalizer cannot release a handle that was copied into __args
				// while Java is still using it.
				if (p0 is not null)
					GC.KeepAlive (p0);
				if (p1 is not null)
					GC.KeepAlive (p1);
				if (p2 is not null)
					GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Entry point Java uses when getView is dispatched to a managed subclass: it resolves
		/// managed peers for the receiver and each argument, calls the virtual GetView, and returns
		/// the result as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer because these references belong to the Java caller for the length of
			// the callback, so the wrappers must not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.HintCase> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable check; if Java passes null as the second argument,
			// GetView receives null.
			var __ret = __this.GetView (p0, p1!, p2);
			// ToLocalJniHandle creates a fresh local reference to the returned View, which becomes
			// the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Returns the delegate JNI registers for getView, creating it on the first request and
		/// reusing it afterwards; CreateDelegate wraps the static method so a managed exception is
		/// passed to Java rather than escaping across the native boundary.
		/// </summary>
		static Delegate GetGetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ == null)
				cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_);
			return cb_getView_Landroid_content_Context_Lcom_valsato_app_helperClass_hintCase_HintCase_Landroid_view_ViewGroup_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/method[@name='eventDelay' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("eventDelay", "(Landroid/view/View;)V", "")]
		public static unsafe void EventDelay (global::Android.Views.View? p0)
		{
			// A static Java method whose Register attribute has an empty connector, so no callback
			// exists and C# code cannot override it; the call goes through StaticMethods against
			// the outer Java class.
			const string __id = "eventDelay.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null view reaches Java as null, and since the method returns void there is no
				// result to wrap.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (p0 is not null)
					GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/constructor[@name='CustomHintContentHolder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CustomHintContentHolder (global::Android.Content.Context? p0)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// If the peer already carries a Java handle, as when the Java side created the object
			// and is now activating its managed peer, the constructor stops here so that no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() passes the runtime type, so a managed subclass gets an instance of its
				// own Java class; for such a subclass the object is only allocated here and its
				// Java constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is attached before construction finishes so that any call the Java
				// constructor makes into overridden methods can find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same id and arguments as the start call; the two
				// calls belong together and must keep this order.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Context peer reachable until the Java constructor has taken its
				// argument.
				if (p0 is not null)
					GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder']/method[@name='onTouchOutSide' and count(parameter)=0]"
		[Register ("onTouchOutSide", "()V", "")]
		public static unsafe void OnTouchOutSide ()
		{
			// A parameterless static Java method; as with EventDelay, its empty connector means
			// there is no callback path and C# cannot override it.
			const string __id = "onTouchOutSide.()V";
			try {
				// null stands for an empty argument list, and the empty finally has nothing to
				// release because no references were created.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']"
		[Register ("com/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {


			/// <summary>
			/// Builder declares its own class_ref and _members, and inside Builder these names
			/// resolve to its own declarations, not to the outer class's, so every lookup here
			/// targets the $Builder Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setArrowSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("setArrowSize", "(II)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetArrowSize_IIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetArrowSize (int p0, int p1)
			{
				// Passes the two ints to Java in the order given and returns the Builder that Java
				// hands back, which lets setters be chained; the finally is empty because ints
				// need no reference cleanup.
				const string __id = "setArrowSize.(II)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// Resolved through the Builder's table; for a managed subclass of Builder the
					// Java method is called non-virtually, so an override that calls base does not
					// recurse into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is nullable: a null Java return yields null rather than an
					// exception, so a chain of setters must allow for null at each step.
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate for setArrowSize callbacks, kept in a static field so it stays reachable
			/// while native code holds a pointer to it.
			/// </summary>
			static Delegate? cb_setArrowSize_II;

			static Delegate GetSetArrowSize_IIHandler ()
			{
				if (cb_setArrowSize_II == null)
					cb_setArrowSize_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetArrowSize_II);
				return cb_setArrowSize_II;
			}

			/// <summary>
			/// Java-to-managed path for setArrowSize: the two ints arrive by value and need no
			/// conversion, only the receiver is resolved, and the returned Builder goes back as a
			/// new local reference.
			/// </summary>
			static IntPtr n_SetArrowSize_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetArrowSize (p0, p1));
			}

			/// <summary>
			/// Cached for the whole process like the other cb_ fields; the handler name in
			/// SetBackgroundColor's Register attribute points to the method below.
			/// </summary>
			static Delegate? cb_setBackgroundColor_I;

			static Delegate GetSetBackgroundColor_IHandler ()
			{
				if (cb_setBackgroundColor_I == null)
					cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBackgroundColor_I);
				return cb_setBackgroundColor_I;
			}

			/// <summary>
			/// Forwards Java's setBackgroundColor dispatch to the managed virtual method so a C#
			/// override receives it.
			/// </summary>
			static IntPtr n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetBackgroundColor (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundColor", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetBackgroundColor_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetBackgroundColor (int p0)
			{
				// p0 is sent unchanged as a Java int; nothing is range-checked on the managed
				// side, so any value, negative ones included, reaches Java as is.
				const string __id = "setBackgroundColor.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Separate callback from setBackgroundColor even though both take one int, because
			/// each Java method has its own name, signature and registration.
			/// </summary>
			static Delegate? cb_setBackgroundColorFromResource_I;

			static Delegate GetSetBackgroundColorFromResource_IHandler ()
			{
				if (cb_setBackgroundColorFromResource_I == null)
					cb_setBackgroundColorFromResource_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBackgroundColorFromResource_I);
				return cb_setBackgroundColorFromResource_I;
			}

			/// <summary>
			/// Resolves the receiver and calls SetBackgroundColorFromResource, so an override of
			/// SetBackgroundColor does not receive this call.
			/// </summary>
			static IntPtr n_SetBackgroundColorFromResource_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetBackgroundColorFromResource (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setBackgroundColorFromResource' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundColorFromResource", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetBackgroundColorFromResource_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetBackgroundColorFromResource (int p0)
			{
				// Same shape as SetBackgroundColor, but the method name in the id binds it to a
				// different Java method.
				const string __id = "setBackgroundColorFromResource.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setBorder callbacks, created on first request.
			/// </summary>
			static Delegate? cb_setBorder_II;

			static Delegate GetSetBorder_IIHandler ()
			{
				if (cb_setBorder_II == null)
					cb_setBorder_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetBorder_II);
				return cb_setBorder_II;
			}

			/// <summary>
			/// Passes both ints straight through from Java to the managed override in their
			/// original order.
			/// </summary>
			static IntPtr n_SetBorder_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetBorder (p0, p1));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setBorder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("setBorder", "(II)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetBorder_IIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetBorder (int p0, int p1)
			{
				// Both ints go to Java in the order p0, p1; a swapped pair at a call site is not
				// detected, since both slots are plain ints.
				const string __id = "setBorder.(II)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setContentPadding, built from a Func whose four int slots match
			/// the (IIII) signature.
			/// </summary>
			static Delegate? cb_setContentPadding_IIII;

			static Delegate GetSetContentPadding_IIIIHandler ()
			{
				if (cb_setContentPadding_IIII == null)
					cb_setContentPadding_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetContentPadding_IIII);
				return cb_setContentPadding_IIII;
			}

			/// <summary>
			/// Forwards all four ints unchanged to SetContentPadding on the resolved managed peer.
			/// </summary>
			static IntPtr n_SetContentPadding_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetContentPadding (p0, p1, p2, p3));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentPadding' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("setContentPadding", "(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentPadding_IIIIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentPadding (int p0, int p1, int p2, int p3)
			{
				// Four ints in a four-slot stack array, filled in positional order p0 to p3; each
				// slot index must line up with its place in the (IIII) signature.
				const string __id = "setContentPadding.(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setContentPaddingByResourcesId callbacks.
			/// </summary>
			static Delegate? cb_setContentPaddingByResourcesId_IIII;

			static Delegate GetSetContentPaddingByResourcesId_IIIIHandler ()
			{
				if (cb_setContentPaddingByResourcesId_IIII == null)
					cb_setContentPaddingByResourcesId_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetContentPaddingByResourcesId_IIII);
				return cb_setContentPaddingByResourcesId_IIII;
			}

			/// <summary>
			/// Java-side dispatch of setContentPaddingByResourcesId reaches the managed override
			/// through this method.
			/// </summary>
			static IntPtr n_SetContentPaddingByResourcesId_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetContentPaddingByResourcesId (p0, p1, p2, p3));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentPaddingByResourcesId' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("setContentPaddingByResourcesId", "(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentPaddingByResourcesId_IIIIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentPaddingByResourcesId (int p0, int p1, int p2, int p3)
			{
				// Has the same (IIII) parameter list as SetContentPadding, so only the method name
				// in the id tells the two Java methods apart.
				const string __id = "setContentPaddingByResourcesId.(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setContentStyle callbacks.
			/// </summary>
			static Delegate? cb_setContentStyle_I;

			static Delegate GetSetContentStyle_IHandler ()
			{
				if (cb_setContentStyle_I == null)
					cb_setContentStyle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetContentStyle_I);
				return cb_setContentStyle_I;
			}

			/// <summary>
			/// Resolves the receiver and forwards the int to SetContentStyle.
			/// </summary>
			static IntPtr n_SetContentStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetContentStyle (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentStyle' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setContentStyle", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentStyle_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentStyle (int p0)
			{
				// Sends one int to Java's setContentStyle and wraps the Builder returned.
				const string __id = "setContentStyle.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the int overload of setContentText; the CharSequence overload
			/// has its own field below.
			/// </summary>
			static Delegate? cb_setContentText_I;

			static Delegate GetSetContentText_IHandler ()
			{
				if (cb_setContentText_I == null)
					cb_setContentText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetContentText_I);
				return cb_setContentText_I;
			}

			/// <summary>
			/// Calls the int overload, because p0 is typed int and C# overload resolution picks
			/// SetContentText(int).
			/// </summary>
			static IntPtr n_SetContentText_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetContentText (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentText' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setContentText", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentText_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentText (int p0)
			{
				// Shares the Java name setContentText with the CharSequence overload; the (I) in
				// the signature selects this one.
				const string __id = "setContentText.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the CharSequence overload of setContentText.
			/// </summary>
			static Delegate? cb_setContentText_Ljava_lang_CharSequence_;

			static Delegate GetSetContentText_Ljava_lang_CharSequence_Handler ()
			{
				if (cb_setContentText_Ljava_lang_CharSequence_ == null)
					cb_setContentText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetContentText_Ljava_lang_CharSequence_);
				return cb_setContentText_Ljava_lang_CharSequence_;
			}

			/// <summary>
			/// Java-to-managed path for the CharSequence overload: both references are borrowed
			/// from the Java caller.
			/// </summary>
			static IntPtr n_SetContentText_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java may pass any CharSequence implementation; GetObject wraps it as
				// ICharSequence without taking ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContentText (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentText' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
			[Register ("setContentText", "(Ljava/lang/CharSequence;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentText_Ljava_lang_CharSequence_Handler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentText (global::Java.Lang.ICharSequence? p0)
			{
				// The id carries the CharSequence signature, which keeps this call from reaching
				// the int overload.
				const string __id = "setContentText.(Ljava/lang/CharSequence;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				// CharSequence.ToLocalJniHandle gives a local reference for p0 that this method
				// owns, so it is deleted in finally.
				IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The local reference is deleted whether the Java call returns or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Convenience overload for .NET strings: it has no Register attribute and is not
			/// virtual, so Java never calls it, and an override belongs on the ICharSequence
			/// overload it calls. A null string is passed on as null rather than wrapped.
			/// </summary>
			public global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentText (string? p0)
			{
				var jls_p0 = p0 == null ? null : new global::Java.Lang.String (p0);
				global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? __retval = SetContentText ((global::Java.Lang.ICharSequence?) jls_p0);
				// Dispose releases the temporary Java.Lang.String once the call has returned; if
				// Java stored the text, its own reference keeps the Java object alive.
				jls_p0?.Dispose ();
				return __retval;
			}

			/// <summary>
			/// Cached delegate for the int overload of setContentTitle.
			/// </summary>
			static Delegate? cb_setContentTitle_I;

			static Delegate GetSetContentTitle_IHandler ()
			{
				if (cb_setContentTitle_I == null)
					cb_setContentTitle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetContentTitle_I);
				return cb_setContentTitle_I;
			}

			/// <summary>
			/// Forwards the int to SetContentTitle(int) on the resolved managed peer.
			/// </summary>
			static IntPtr n_SetContentTitle_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetContentTitle (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentTitle' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setContentTitle", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentTitle_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentTitle (int p0)
			{
				// The (I) signature picks the int overload of Java's setContentTitle.
				const string __id = "setContentTitle.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the CharSequence overload of setContentTitle.
			/// </summary>
			static Delegate? cb_setContentTitle_Ljava_lang_CharSequence_;

			static Delegate GetSetContentTitle_Ljava_lang_CharSequence_Handler ()
			{
				if (cb_setContentTitle_Ljava_lang_CharSequence_ == null)
					cb_setContentTitle_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetContentTitle_Ljava_lang_CharSequence_);
				return cb_setContentTitle_Ljava_lang_CharSequence_;
			}

			/// <summary>
			/// Borrows both references from the Java caller and calls the ICharSequence overload.
			/// </summary>
			static IntPtr n_SetContentTitle_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContentTitle (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setContentTitle' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
			[Register ("setContentTitle", "(Ljava/lang/CharSequence;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetContentTitle_Ljava_lang_CharSequence_Handler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentTitle (global::Java.Lang.ICharSequence? p0)
			{
				// Mirrors SetContentText: the argument becomes a local reference that this method
				// owns for the length of the call.
				const string __id = "setContentTitle.(Ljava/lang/CharSequence;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released in finally so that an exception from Java does not leak the local
					// reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// String form of SetContentTitle: a non-null string is wrapped in a temporary Java
			/// string, passed to the CharSequence overload and then disposed, and null passes
			/// through as null.
			/// </summary>
			public global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetContentTitle (string? p0)
			{
				var jls_p0 = p0 == null ? null : new global::Java.Lang.String (p0);
				global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? __retval = SetContentTitle ((global::Java.Lang.ICharSequence?) jls_p0);
				jls_p0?.Dispose ();
				return __retval;
			}

			/// <summary>
			/// Cached delegate for setImageDrawableId callbacks.
			/// </summary>
			static Delegate? cb_setImageDrawableId_I;

			static Delegate GetSetImageDrawableId_IHandler ()
			{
				if (cb_setImageDrawableId_I == null)
					cb_setImageDrawableId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetImageDrawableId_I);
				return cb_setImageDrawableId_I;
			}

			/// <summary>
			/// Forwards the int from Java to the managed SetImageDrawableId.
			/// </summary>
			static IntPtr n_SetImageDrawableId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetImageDrawableId (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setImageDrawableId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageDrawableId", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetImageDrawableId_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetImageDrawableId (int p0)
			{
				// Sends p0 to Java unchanged; the class's NoImage constant is -1, and the managed
				// side does not check for any value before the call.
				const string __id = "setImageDrawableId.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setImageView callbacks.
			/// </summary>
			static Delegate? cb_setImageView_Landroid_widget_ImageView_;

			static Delegate GetSetImageView_Landroid_widget_ImageView_Handler ()
			{
				if (cb_setImageView_Landroid_widget_ImageView_ == null)
					cb_setImageView_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetImageView_Landroid_widget_ImageView_);
				return cb_setImageView_Landroid_widget_ImageView_;
			}

			/// <summary>
			/// Java-to-managed path for setImageView; the ImageView reference is borrowed, not
			/// owned.
			/// </summary>
			static IntPtr n_SetImageView_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Finds or creates the managed ImageView peer for the handle Java passed; a null
				// handle gives null.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetImageView (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setImageView' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView']]"
			[Register ("setImageView", "(Landroid/widget/ImageView;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetImageView_Landroid_widget_ImageView_Handler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetImageView (global::Android.Widget.ImageView? p0)
			{
				// Passes the ImageView's existing handle, so no new reference is made and nothing
				// has to be deleted afterwards.
				const string __id = "setImageView.(Landroid/widget/ImageView;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the ImageView peer reachable until Java has returned, so its handle
					// stays valid for the whole call.
					if (p0 is not null)
						GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for setMargin callbacks.
			/// </summary>
			static Delegate? cb_setMargin_IIII;

			static Delegate GetSetMargin_IIIIHandler ()
			{
				if (cb_setMargin_IIII == null)
					cb_setMargin_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetMargin_IIII);
				return cb_setMargin_IIII;
			}

			/// <summary>
			/// Forwards the four ints unchanged to the managed SetMargin.
			/// </summary>
			static IntPtr n_SetMargin_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetMargin (p0, p1, p2, p3));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setMargin' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("setMargin", "(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetMargin_IIIIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetMargin (int p0, int p1, int p2, int p3)
			{
				// Four ints in positional order p0 to p3, in the same layout as SetContentPadding,
				// but sent to Java's setMargin.
				const string __id = "setMargin.(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setMargingByResourcesId callbacks.
			/// </summary>
			static Delegate? cb_setMargingByResourcesId_IIII;

			static Delegate GetSetMargingByResourcesId_IIIIHandler ()
			{
				if (cb_setMargingByResourcesId_IIII == null)
					cb_setMargingByResourcesId_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetMargingByResourcesId_IIII);
				return cb_setMargingByResourcesId_IIII;
			}

			/// <summary>
			/// Java dispatch of setMargingByResourcesId lands here and calls the managed method of
			/// the same name.
			/// </summary>
			static IntPtr n_SetMargingByResourcesId_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetMargingByResourcesId (p0, p1, p2, p3));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setMargingByResourcesId' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("setMargingByResourcesId", "(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetMargingByResourcesId_IIIIHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetMargingByResourcesId (int p0, int p1, int p2, int p3)
			{
				// Same (IIII) shape as SetMargin; only the Java method name differs, so the
				// spelling in the id must match the Java class exactly.
				const string __id = "setMargingByResourcesId.(IIII)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for setTitleStyle callbacks.
			/// </summary>
			static Delegate? cb_setTitleStyle_I;

			static Delegate GetSetTitleStyle_IHandler ()
			{
				if (cb_setTitleStyle_I == null)
					cb_setTitleStyle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTitleStyle_I);
				return cb_setTitleStyle_I;
			}

			/// <summary>
			/// Forwards the int to SetTitleStyle on the resolved managed peer.
			/// </summary>
			static IntPtr n_SetTitleStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetTitleStyle (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='setTitleStyle' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTitleStyle", "(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetTitleStyle_IHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetTitleStyle (int p0)
			{
				// Sends one int to Java's setTitleStyle and wraps the Builder it returns.
				const string __id = "setTitleStyle.(I)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for build callbacks.
			/// </summary>
			static Delegate? cb_build;

			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Lets a C# subclass that overrides Build supply the holder when Java calls build on
			/// it.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder;", "GetBuildHandler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder? Build ()
			{
				// Returns the outer holder type rather than a Builder, which ends a setter chain.
				const string __id = "build.()Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder;";
				try {
					// Build takes no arguments, so null stands for the empty argument list.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The holder comes back with TransferLocalRef and may be null; a managed peer
					// is created through the holder's protected handle constructor if none exists
					// yet.
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Unlike the content setters, this method takes a Java String rather than a
			/// CharSequence, so p0 is converted with NewString; its callback pieces follow the
			/// method.
			/// </summary>
			[Register ("setActionButtonText", "(Ljava/lang/String;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;", "GetSetActionButtonText_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder? SetActionButtonText (string? p0)
			{
				const string __id = "setActionButtonText.(Ljava/lang/String;)Lcom/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder;";
				// NewString makes a local Java string that this method owns for the length of the
				// call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local string here keeps the reference table from filling when
					// the Builder is configured repeatedly.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached delegate for setActionButtonText callbacks.
			/// </summary>
			static Delegate? cb_setActionButtonText_Ljava_lang_String_;

			static Delegate GetSetActionButtonText_Ljava_lang_String_Handler ()
			{
				if (cb_setActionButtonText_Ljava_lang_String_ == null)
					cb_setActionButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetActionButtonText_Ljava_lang_String_);
				return cb_setActionButtonText_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for setActionButtonText, turning the Java String into a .NET
			/// string before calling the override.
			/// </summary>
			static IntPtr n_SetActionButtonText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.CustomHintContentHolder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetString with DoNotTransfer copies the text into a .NET string and leaves the
				// reference with the Java caller.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetActionButtonText (p0));
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='CustomHintContentHolder.Builder']/constructor[@name='CustomHintContentHolder.Builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context? p0)
				: base (
					IntPtr.Zero,
					JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the holder constructor: a peer that already has a Java handle
				// skips creating another Java Builder.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Landroid/content/Context;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Passes the runtime type so that a managed subclass of Builder gets its own
					// Java class instead of the plain $Builder.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					// Attaches the handle before construction finishes so that Java calls made
					// during construction find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs or finishes the Java constructor with the same arguments used to start
					// creation.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					if (p0 is not null)
						GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Routes base-class invocations on a Builder through the $Builder table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// With ThresholdType below, marks where virtual dispatch stops, so managed Builder
			/// subclasses reach the Java implementation on base calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Builder reference returned by Java, as GetObject does for every setter
			/// result, without making a new Java object.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Although declared last, this static readonly field is initialized before any Builder
			/// member first uses it, and it is the _members that every call inside Builder resolves
			/// to.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/customBlock/CustomHintContentHolder$Builder", typeof (Builder));
		}
	}
}
