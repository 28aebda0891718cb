/*
 * Exposes a Java activity class to .NET through JNI. Outbound wrapper methods and properties pass
 * names and signatures to the shared `_members` table, which then calls the Java implementation.
 * Inbound calls from Java go the other way: each Register attribute names a handler getter, which
 * lazily creates and caches a delegate to a static `n_` function. That function finds the managed
 * peer for the Java `this` and forwards to the virtual method. Java strings are created as local
 * references and released in finally blocks. Static and instance fields are read and written
 * through JNI on every access rather than held in .NET.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']"
	[global::Android.Runtime.Register ("com/valsato/app/ui/InsideTextEditPageActivity", DoNotGenerateAcw=true)]
	public partial class InsideTextEditPageActivity : global::Com.Valsato.App.UI.BaseActivity, global::Android.Views.View.IOnClickListener, global::Com.Valsato.App.Core.BookAlertDialog.IOnAlertDialogItemClick, global::Com.Valsato.App.HelperClass.ViewTOScreenshot.IOnSaveResultListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='getLayoutModel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel GetLayoutModel (string? p0)
		{
			// The string becomes a new Java local reference that this method owns, so it must be
			// released in the finally block below; local references are limited per thread and
			// pile up if left behind.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One argument slot on the stack, alive only for the call; the pointer is why the
				// method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key is the Java name, a dot, then the JNI signature: here one String in and
				// a LayoutModel out; `_members` uses it to find the Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper object, which
				// takes over releasing it, so `__rm` must not be deleted here as well.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws, so the argument reference is freed on
				// every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound call; it stays null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_getLayoutModel_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute names this getter; it builds the delegate on first use and
		/// returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetLayoutModel_Ljava_lang_String_Handler ()
		{
			if (cb_getLayoutModel_Ljava_lang_String_ == null)
				cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
			return cb_getLayoutModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java code calls getLayoutModel on this object. The two leading pointers
		/// are the JNI environment and the Java `this`.
		/// </summary>
		static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because Java still owns the references it passed; the peer is only
			// looked up, not given ownership.
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local handle that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.GetLayoutModel (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='getPositionOfFontInArray' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPositionOfFontInArray", "(I)I", "GetGetPositionOfFontInArray_IHandler")]
		public virtual unsafe int GetPositionOfFontInArray (int p0)
		{
			// An int goes straight into the argument slot; no reference is created, so no
			// try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Signature (I)I: one int in, one int out, returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPositionOfFontInArray.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for the inbound getPositionOfFontInArray call; null until first
		/// requested.
		/// </summary>
		static Delegate? cb_getPositionOfFontInArray_I;
#pragma warning disable 0169
		static Delegate GetGetPositionOfFontInArray_IHandler ()
		{
			if (cb_getPositionOfFontInArray_I == null)
				cb_getPositionOfFontInArray_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetPositionOfFontInArray_I);
			return cb_getPositionOfFontInArray_I;
		}

		/// <summary>
		/// Java callback path: find the peer, then call the virtual method so a managed override
		/// receives the call.
		/// </summary>
		static int n_GetPositionOfFontInArray_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPositionOfFontInArray (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='lockRotation' and count(parameter)=0]"
		[Register ("lockRotation", "()V", "GetLockRotationHandler")]
		public virtual unsafe void LockRotation ()
		{
			// No parameters, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("lockRotation.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for inbound lockRotation calls.
		/// </summary>
		static Delegate? cb_lockRotation;
#pragma warning disable 0169
		static Delegate GetLockRotationHandler ()
		{
			if (cb_lockRotation == null)
				cb_lockRotation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockRotation);
			return cb_lockRotation;
		}

		/// <summary>
		/// Java callback path for lockRotation; it only resolves the peer and forwards.
		/// </summary>
		static void n_LockRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockRotation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null View is sent as IntPtr.Zero, which Java sees as null; otherwise the view's
			// existing handle is passed, so no new reference is made and none is deleted.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for inbound onClick, created on first request.
		/// </summary>
		static Delegate? cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The view may arrive as a zero handle, which is why the result is nullable and is
			// passed on without a check.
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='onNegativeButtonClick' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
		public virtual unsafe void OnNegativeButtonClick (int p0)
		{
			// The int argument is passed by value; nothing needs releasing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onNegativeButtonClick.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for inbound onNegativeButtonClick.
		/// </summary>
		static Delegate? cb_onNegativeButtonClick_I;
#pragma warning disable 0169
		static Delegate GetOnNegativeButtonClick_IHandler ()
		{
			if (cb_onNegativeButtonClick_I == null)
				cb_onNegativeButtonClick_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnNegativeButtonClick_I);
			return cb_onNegativeButtonClick_I;
		}

		/// <summary>
		/// Java callback path for onNegativeButtonClick: resolve the peer, then forward the int
		/// unchanged.
		/// </summary>
		static void n_OnNegativeButtonClick_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNegativeButtonClick (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='onPositiveButtonClick' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.Object']]"
		[Register ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
		public virtual unsafe void OnPositiveButtonClick (int p0, string? p1, int p2, global::Java.Lang.Object? p3)
		{
			// Only the String needs a new Java reference; the ints are values and the object is
			// passed by its existing handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// A null object becomes IntPtr.Zero, that is Java null.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPositiveButtonClick.(ILjava/lang/String;ILjava/lang/Object;)V", this, __args);
			} finally {
				// Frees the string reference whatever the outcome of the call; the object handle
				// in slot 3 is not owned here and is left alone.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for the four-argument onPositiveButtonClick callback.
		/// </summary>
		static Delegate? cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler ()
		{
			if (cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ == null)
				cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_);
			return cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
		}

		/// <summary>
		/// Converts each reference argument with DoNotTransfer, because Java keeps ownership of
		/// them, then forwards all four values in order.
		/// </summary>
		static void n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnPositiveButtonClick (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='onSaveResult' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='java.lang.String']]"
		[Register ("onSaveResult", "(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler")]
		public virtual unsafe void OnSaveResult (bool p0, string? p1, global::Java.Lang.Object? p2, string? p3)
		{
			// Two strings, so two local references are created, and both are deleted in the
			// finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The Java boolean (Z in the signature) is passed directly as a value.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The object argument is passed by its existing handle, or as Java null.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSaveResult.(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached delegate for the onSaveResult callback.
		/// </summary>
		static Delegate? cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler ()
		{
			if (cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ == null)
				cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_);
			return cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
		}

		/// <summary>
		/// Java callback for onSaveResult: the two strings are copied into .NET strings, the object
		/// is wrapped, and all four go to the virtual method.
		/// </summary>
		static void n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.UI.InsideTextEditPageActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.InsideTextEditPageActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnSaveResult (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/method[@name='replaceAtTheEnd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("replaceAtTheEnd", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? ReplaceAtTheEnd (string? p0)
		{
			// Static call, so there is no `this`; the method goes through StaticMethods, and its
			// Register entry names no handler, so Java never calls back into .NET for it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("replaceAtTheEnd.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The returned Java string is copied into a .NET string, and TransferLocalRef
				// releases the returned reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='ADDED_TEXT_DEFAULT_PADDING']"
		[Register ("ADDED_TEXT_DEFAULT_PADDING")]
		public static float AddedTextDefaultPadding {
			get {
				// Reads the Java static float on every access (key suffix F means float), so a
				// value changed on the Java side shows up at once.
				return _members.StaticFields.GetSingleValue ("ADDED_TEXT_DEFAULT_PADDING.F");
			}
			set {
				// Writes through to the Java static field, so Java code sees the new value.
				_members.StaticFields.SetValue ("ADDED_TEXT_DEFAULT_PADDING.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='DEFAULT_BOTTOM_MARGIN']"
		[Register ("DEFAULT_BOTTOM_MARGIN")]
		public const float DefaultBottomMargin = (float) 120;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='DEFAULT_LEFT_MARGIN']"
		[Register ("DEFAULT_LEFT_MARGIN")]
		public const float DefaultLeftMargin = (float) 270;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='DEFAULT_RIGHT_MARGIN']"
		[Register ("DEFAULT_RIGHT_MARGIN")]
		public const float DefaultRightMargin = (float) 120;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='Max_margin_side']"
		[Register ("Max_margin_side")]
		public static float MaxMarginSide {
			get {
				// Live read of the Java static float field; nothing is stored on the .NET side.
				return _members.StaticFields.GetSingleValue ("Max_margin_side.F");
			}
			set {
				_members.StaticFields.SetValue ("Max_margin_side.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='TextMaxHeight']"
		[Register ("TextMaxHeight")]
		public static int TextMaxHeight {
			get {
				return _members.StaticFields.GetInt32Value ("TextMaxHeight.I");
			}
			set {
				_members.StaticFields.SetValue ("TextMaxHeight.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='TextMaxWidth']"
		[Register ("TextMaxWidth")]
		public static int TextMaxWidth {
			get {
				// Live read of the Java static int field, like TextMaxHeight.
				return _members.StaticFields.GetInt32Value ("TextMaxWidth.I");
			}
			set {
				_members.StaticFields.SetValue ("TextMaxWidth.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/field[@name='wholeText']"
		[Register ("wholeText")]
		public string WholeText {
			get {
				// Each read copies the Java string into a new .NET string, so changing the result
				// does not change the field; assign WholeText to update it.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("wholeText.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The setter creates a temporary local reference, stores it in the Java field,
				// then frees the local reference in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("wholeText.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// JNI handle of the Java class, taken from the shared member table.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base-class machinery reaches this class's Java members through this table.
			get { return _members; }
		}

		/// <summary>
		/// The single lookup table that every wrapper call above uses with its name and signature
		/// keys; its Java class path must match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/ui/InsideTextEditPageActivity", typeof (InsideTextEditPageActivity));

		protected override IntPtr ThresholdClass {
			// Java class handle that the Java.Lang.Object base uses for this binding level.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance, for example when GetObject in the callbacks above needs
		/// a peer; the transfer value says whether this wrapper takes over the reference.
		/// </summary>
		protected InsideTextEditPageActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='InsideTextEditPageActivity']/constructor[@name='InsideTextEditPageActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InsideTextEditPageActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so a second one
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is used instead of the declared type, so a managed subclass gets an
			// instance of its own Java counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be set before FinishCreateInstance, because that call receives
			// `this` and works through its handle to run the Java constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
