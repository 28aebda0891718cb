/*
 * Exposes two existing Java activity classes to managed code through JNI, with each managed object
 * acting as a peer that holds a handle to its Java object. Each class has one static _members
 * table, keyed by the Java class name, and every member looks up fields and methods through it by
 * a name-and-signature key. Most AlbumPickerActivity methods work in both directions: a public
 * wrapper marshals managed arguments and calls the Java method virtually, and a static n_
 * callback, reached through a lazily cached delegate named in the Register attribute, turns JNI
 * handles back into managed values and calls the managed method. Strings cross as local references
 * that the wrappers delete in finally blocks. BaseActivity carries only the peer plumbing and its
 * default constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.UI
{
	/// <summary>
	/// Maps this managed type to the Java class name given here, and DoNotGenerateAcw tells the
	/// Android build not to emit a Java wrapper class, since the named Java class is expected to
	/// exist already.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/valsato/app/ui/AlbumPickerActivity", DoNotGenerateAcw=true)]
	public class AlbumPickerActivity : global::Com.Valsato.App.Nowvelsdk.ValsatoCoreActivity, global::Android.Views.View.IOnClickListener, global::Com.Valsato.App.Core.AlertDialogMessage.IOnAlertDialogItemClick, global::Com.Valsato.App.Interfaces.IAsyncTaskCompleteListener, global::Com.Valsato.App.Interfaces.INotifyDBListener
	{
		/// <summary>
		/// Every get and set goes straight to the Java static boolean field ("Z" is the JNI code
		/// for boolean) with nothing cached on the managed side, so a value written from Java is
		/// seen here on the next read.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isFromReplaceCover")]
		public static bool IsFromReplaceCover {
			get {
				return _members.StaticFields.GetBooleanValue ("isFromReplaceCover.Z");
			}
			set {
				_members.StaticFields.SetValue ("isFromReplaceCover.Z", value);
			}
		}

		/// <summary>
		/// The `new` hides the base class's class_ref so that code asking this type for its JNI
		/// class gets this Java class, not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes calls made through base-class code resolve method
		/// IDs against this Java class rather than the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the interop layer this exact class and type, so it
		/// can tell whether the runtime object is this type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over the given JNI reference or only borrows it.
		/// </summary>
		protected AlbumPickerActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe AlbumPickerActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java object exists, so creating a second one
			// would leave an orphan; the constructor returns without allocating.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The instance is created for this.GetType() so that a managed subclass gets its
				// own Java type. SetHandle with TransferLocalRef makes the peer own the new
				// reference before FinishCreateInstance runs the Java no-argument constructor
				// "()V" on it.
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate after the first request and then reuses it, so the delegate
		/// handed to the runtime stays referenced and is not garbage-collected.
		/// </summary>
		static Delegate cb_getAlbumModel_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetGetAlbumModel_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getAlbumModel_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getAlbumModel_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAlbumModel_Ljava_lang_String_Ljava_lang_String_);
			return cb_getAlbumModel_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls coming from Java: it receives the JNI environment, the Java this,
		/// and two string handles. It reads them with DoNotTransfer because those references belong
		/// to the calling JNI frame, not to this method.
		/// </summary>
		static global::System.IntPtr n_GetAlbumModel_Ljava_lang_String_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed list is copied into a new local JNI handle, and that reference passes to
			// the Java caller as the method's return value.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.ToLocalJniHandle (__this.GetAlbumModel (p0, p1));
			return __ret;
		}

		/// <summary>
		/// The signature means two Strings in, java.util.ArrayList out; the third argument names
		/// the method that supplies the callback delegate above.
		/// </summary>
		[global::Android.Runtime.Register ("getAlbumModel", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetAlbumModel_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Albums.AlbumListModel> GetAlbumModel (string p0, string p1)
		{
			// Each NewString makes a local reference. Both are released in the finally block
			// below, even if the Java call throws, because a JNI frame can hold only a limited
			// number of local references.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// The argument slots must follow the order of the JNI signature: p0 is the first
				// String and p1 the second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A virtual invoke, so an override in a Java subclass runs instead of this class's
				// own body.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAlbumModel.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef lets the returned managed list take ownership of the
				// ArrayList's local reference, so this method does not delete it.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Albums.AlbumListModel>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_getStoragePermission;
		static Delegate GetGetStoragePermissionHandler ()
		{
			if (cb_getStoragePermission == null)
				cb_getStoragePermission = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GetStoragePermission);
			return cb_getStoragePermission;
		}

		static void n_GetStoragePermission (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetStoragePermission ();
		}

		/// <summary>
		/// Takes no arguments and returns void ("()V"); being protected, it is called from this
		/// class and its subclasses and can be overridden there.
		/// </summary>
		[global::Android.Runtime.Register ("getStoragePermission", "()V", "GetGetStoragePermissionHandler")]
		protected virtual unsafe void GetStoragePermission ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("getStoragePermission.()V", this, null);
		}

		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the view with DoNotTransfer, so the peer borrows the caller's reference and
			// does not free it.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}

		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is passed as IntPtr.Zero, which Java receives as null; any other
				// view is cast to Java.Lang.Object to reach its handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_onDBError_Ljava_lang_String_I;
		static Delegate GetOnDBError_Ljava_lang_String_IHandler ()
		{
			if (cb_onDBError_Ljava_lang_String_I == null)
				cb_onDBError_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDBError_Ljava_lang_String_I);
			return cb_onDBError_Ljava_lang_String_I;
		}

		/// <summary>
		/// The int arrives as a plain value and needs no conversion; only the string handle has to
		/// be turned into a managed string.
		/// </summary>
		static void n_OnDBError_Ljava_lang_String_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDBError (p0, p1);
		}

		[global::Android.Runtime.Register ("onDBError", "(Ljava/lang/String;I)V", "GetOnDBError_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnDBError (string p0, int p1)
		{
			// Only the string needs a local reference here; p1 is copied into its slot by value,
			// so only native_p0 is deleted afterwards.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDBError.(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Works the same way as OnDBError: a String and an int are passed to a Java method of the
		/// signature "(Ljava/lang/String;I)V".
		/// </summary>
		static Delegate cb_onDBSucess_Ljava_lang_String_I;
		static Delegate GetOnDBSucess_Ljava_lang_String_IHandler ()
		{
			if (cb_onDBSucess_Ljava_lang_String_I == null)
				cb_onDBSucess_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDBSucess_Ljava_lang_String_I);
			return cb_onDBSucess_Ljava_lang_String_I;
		}

		static void n_OnDBSucess_Ljava_lang_String_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDBSucess (p0, p1);
		}

		[global::Android.Runtime.Register ("onDBSucess", "(Ljava/lang/String;I)V", "GetOnDBSucess_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnDBSucess (string p0, int p1)
		{
			// For example, OnDBSucess("x", 3) creates one local reference for "x", passes 3 by
			// value, and deletes the reference once the Java call returns.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDBSucess.(Ljava/lang/String;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onNegativeButtonClick_Landroid_view_View_;
		static Delegate GetOnNegativeButtonClick_Landroid_view_View_Handler ()
		{
			if (cb_onNegativeButtonClick_Landroid_view_View_ == null)
				cb_onNegativeButtonClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNegativeButtonClick_Landroid_view_View_);
			return cb_onNegativeButtonClick_Landroid_view_View_;
		}

		static void n_OnNegativeButtonClick_Landroid_view_View_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnNegativeButtonClick (p0);
		}

		/// <summary>
		/// Forwards the dialog's negative-button click, with the clicked view, to the Java
		/// implementation.
		/// </summary>
		[global::Android.Runtime.Register ("onNegativeButtonClick", "(Landroid/view/View;)V", "GetOnNegativeButtonClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnNegativeButtonClick (global::Android.Views.View p0)
		{
			const string __id = "onNegativeButtonClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_onPositiveButtonClick_Landroid_view_View_;
		static Delegate GetOnPositiveButtonClick_Landroid_view_View_Handler ()
		{
			if (cb_onPositiveButtonClick_Landroid_view_View_ == null)
				cb_onPositiveButtonClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPositiveButtonClick_Landroid_view_View_);
			return cb_onPositiveButtonClick_Landroid_view_View_;
		}

		static void n_OnPositiveButtonClick_Landroid_view_View_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnPositiveButtonClick (p0);
		}

		/// <summary>
		/// Forwards the dialog's positive-button click in the same way; a null view reaches Java as
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("onPositiveButtonClick", "(Landroid/view/View;)V", "GetOnPositiveButtonClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnPositiveButtonClick (global::Android.Views.View p0)
		{
			const string __id = "onPositiveButtonClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_onTaskComplete_Ljava_lang_Object_II;
		static Delegate GetOnTaskComplete_Ljava_lang_Object_IIHandler ()
		{
			if (cb_onTaskComplete_Ljava_lang_Object_II == null)
				cb_onTaskComplete_Ljava_lang_Object_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTaskComplete_Ljava_lang_Object_II);
			return cb_onTaskComplete_Ljava_lang_Object_II;
		}

		static void n_OnTaskComplete_Ljava_lang_Object_II (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1, int p2)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The task result arrives as a plain Java.Lang.Object, so overrides must cast it to
			// its concrete type themselves.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnTaskComplete (p0, p1, p2);
		}

		/// <summary>
		/// The signature "(Ljava/lang/Object;II)V" means one object followed by two ints, and the
		/// three slots below follow that order.
		/// </summary>
		[global::Android.Runtime.Register ("onTaskComplete", "(Ljava/lang/Object;II)V", "GetOnTaskComplete_Ljava_lang_Object_IIHandler")]
		public virtual unsafe void OnTaskComplete (global::Java.Lang.Object p0, int p1, int p2)
		{
			const string __id = "onTaskComplete.(Ljava/lang/Object;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_onTaskError_Ljava_lang_Object_II;
		static Delegate GetOnTaskError_Ljava_lang_Object_IIHandler ()
		{
			if (cb_onTaskError_Ljava_lang_Object_II == null)
				cb_onTaskError_Ljava_lang_Object_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTaskError_Ljava_lang_Object_II);
			return cb_onTaskError_Ljava_lang_Object_II;
		}

		static void n_OnTaskError_Ljava_lang_Object_II (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1, int p2)
		{
			global::Com.Valsato.App.UI.AlbumPickerActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.AlbumPickerActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnTaskError (p0, p1, p2);
		}

		/// <summary>
		/// Has the same shape as OnTaskComplete and marshals its three arguments in the same order,
		/// but calls the Java onTaskError method.
		/// </summary>
		[global::Android.Runtime.Register ("onTaskError", "(Ljava/lang/Object;II)V", "GetOnTaskError_Ljava_lang_Object_IIHandler")]
		public virtual unsafe void OnTaskError (global::Java.Lang.Object p0, int p1, int p2)
		{
			const string __id = "onTaskError.(Ljava/lang/Object;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The connector string is empty because a static method cannot be overridden, so no
		/// callback delegate exists for it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("sendAlbumPickerEvent", "(I)V", "")]
		public static unsafe void SendAlbumPickerEvent (int p0)
		{
			const string __id = "sendAlbumPickerEvent.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Goes through StaticMethods with no instance, so it can be called before any
				// activity object exists.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Created once per class from the Java class name and the managed type; every member above
		/// looks up its field or method through this table, so a wrong name here breaks all of
		/// them.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valsato/app/ui/AlbumPickerActivity", typeof (AlbumPickerActivity));

	}
}

namespace Com.Valsato.App.UI {
	/// <summary>
	/// Maps to the Java BaseActivity class, which extends AppCompatActivity; apart from peer
	/// plumbing, only its no-argument constructor is exposed.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/valsato/app/ui/BaseActivity", DoNotGenerateAcw=true)]
	public class BaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity
	{

		/// <summary>
		/// Hides the inherited class_ref so that lookups on this type return the BaseActivity Java
		/// class rather than AppCompatActivity.
		/// </summary>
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
		/// Wraps an existing Java BaseActivity; transfer decides whether this peer takes over the
		/// JNI reference.
		/// </summary>
		protected BaseActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BaseActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips allocation when a handle is already attached, so that constructing the peer
			// for an existing Java object does not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Like the AlbumPickerActivity constructor, it allocates for the runtime type,
				// takes ownership of the local reference, and then runs the Java "()V"
				// constructor.
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// A separate table from AlbumPickerActivity's, keyed to the BaseActivity Java class, so
		/// that this type's lookups target that class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valsato/app/ui/BaseActivity", typeof (BaseActivity));
	}
}
