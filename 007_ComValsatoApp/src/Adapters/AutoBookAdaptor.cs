/*
 * Lets managed code create, call and subclass a Java RecyclerView adapter class and its inner
 * row-holder class through JNI. Each public member looks up its Java method or field in the shared
 * static _members table by a "name.signature" key and invokes it. Each static n_ method is the
 * entry point Java calls back into when a managed subclass overrides that member, and the
 * Get...Handler methods build and cache those callback delegates. Construction takes two steps:
 * the Java object is allocated and bound to the managed peer, and only then does the Java
 * constructor run. Local references made for arguments are released in finally blocks, and object
 * results are adopted with TransferLocalRef so each local reference has exactly one owner.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Adapters
{
	/// <summary>
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java callable wrapper is
	/// emitted for this binding type itself; the Register name is what ties every member below to
	/// that Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/valsato/app/adapters/AutoBookAdaptor", DoNotGenerateAcw=true)]
	public class AutoBookAdaptor : global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter, global::Com.Valsato.App.Core.BookAlertDialog.IOnAlertDialogItemClick {
		/// <summary>
		/// Callback delegates, one per overridable Java method. Each stays null until its
		/// Get...Handler first runs, and the same instance is returned for every later
		/// registration.
		/// </summary>
		static Delegate? cb_getItemCount;
		static Delegate? cb_adapterDataRefresh;
		static Delegate? cb_getLayoutModel_Ljava_lang_String_;
		static Delegate? cb_onBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I;
		static Delegate? cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
		static Delegate? cb_onNegativeButtonClick_I;
		static Delegate? cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
		static Delegate? cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;

		/// <summary>
		/// JNI handle of the Java class, taken from _members; `new` hides the base adapter's
		/// class_ref so code in this type resolves to this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding level stands for, which it uses when choosing between virtual and non-virtual
		/// Java calls for managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AutoBookAdaptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/util/ArrayList;)V", "")]
		public unsafe AutoBookAdaptor (global::Android.App.Activity? p0, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure?>? p1, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel?>? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this object, so
			// allocating another Java instance here would create a second, unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Each list is turned into a JNI local reference to a Java list so it can be passed as
			// the ArrayList the Java constructor expects; both references are deleted in the
			// finally block below.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// StartCreateInstance only allocates the Java object. SetHandle must bind it to
				// this peer before FinishCreateInstance runs the Java constructor, so any virtual
				// call the constructor makes can already find the managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/util/ArrayList;)V", GetType (), __args);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, which then owns it and no longer needs it released here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The delegate is created on first request and cached in cb_getItemCount, so repeated
		/// registrations share one wrapper.
		/// </summary>
		static Delegate GetGetItemCountHandler ()
		{
			if (cb_getItemCount == null)
				cb_getItemCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetItemCount);
			return cb_getItemCount;
		}

		/// <summary>
		/// Java calls this when getItemCount runs on a managed subclass. DoNotTransfer resolves the
		/// managed peer without taking ownership of Java's reference, and reading ItemCount runs
		/// whichever override the subclass supplies.
		/// </summary>
		static int n_GetItemCount (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ItemCount;
		}

		public override unsafe int ItemCount {
			[Register ("getItemCount", "()I", "GetGetItemCountHandler")]
			get {
				const string __id = "getItemCount.()I";

				// getItemCount takes no parameters, so a null argument array is passed.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate GetAdapterDataRefreshHandler ()
		{
			if (cb_adapterDataRefresh == null)
				cb_adapterDataRefresh = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AdapterDataRefresh);
			return cb_adapterDataRefresh;
		}

		static void n_AdapterDataRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AdapterDataRefresh ();
		}

		[Register ("adapterDataRefresh", "()V", "GetAdapterDataRefreshHandler")]
		public virtual unsafe void AdapterDataRefresh ()
		{
			const string __id = "adapterDataRefresh.()V";

			// Calls the Java adapterDataRefresh with no arguments; the managed side gets no result
			// and observes only whatever the Java method changes.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetGetLayoutModel_Ljava_lang_String_Handler ()
		{
			if (cb_getLayoutModel_Ljava_lang_String_ == null)
				cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
			return cb_getLayoutModel_Ljava_lang_String_;
		}

		static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the incoming string reference owned by Java; only its text is
			// copied into a managed string.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a fresh local reference, which Java owns
			// once the callback returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetLayoutModel (p0));
		}

		[Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel? GetLayoutModel (string? p0)
		{
			const string __id = "getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;";
			// NewString makes a Java string local reference; the finally block deletes it even if
			// the Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the returned wrapper the sole owner of the result's local
				// reference, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetOnBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_IHandler ()
		{
			if (cb_onBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I == null)
				cb_onBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I);
			return cb_onBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I;
		}

		/// <summary>
		/// Both references are resolved with DoNotTransfer and the null-forgiving operator, so this
		/// path assumes Java passes a live holder object.
		/// </summary>
		static void n_OnBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.AutoBookAdaptor.ItemRowHolder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBindViewHolder (p0, p1);
		}

		/// <summary>
		/// This overload is bound to the Java method that takes AutoBookAdaptor$ItemRowHolder, a
		/// different JNI signature from the RecyclerView.ViewHolder override below, so overriding
		/// one in managed code leaves the other's Java binding untouched.
		/// </summary>
		[Register ("onBindViewHolder", "(Lcom/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder;I)V", "GetOnBindViewHolder_Lcom_valsato_app_adapters_AutoBookAdaptor_ItemRowHolder_IHandler")]
		public virtual unsafe void OnBindViewHolder (global::Com.Valsato.App.Adapters.AutoBookAdaptor.ItemRowHolder? p0, int p1)
		{
			const string __id = "onBindViewHolder.(Lcom/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder;I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null holder is passed to Java as a zero handle, that is a Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler ()
		{
			if (cb_onCreateViewHolder_Landroid_view_ViewGroup_I == null)
				cb_onCreateViewHolder_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCreateViewHolder_Landroid_view_ViewGroup_I);
			return cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
		}

		/// <summary>
		/// Java calls this to have a managed override build a row holder for parent p0 and view
		/// type p1; the returned holder goes back as a new local reference.
		/// </summary>
		static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnCreateViewHolder (p0, p1));
		}

		/// <summary>
		/// The Java method returns ItemRowHolder, but the managed override must keep the base
		/// RecyclerView.ViewHolder return type, so callers needing ItemRowHolder members have to
		/// cast.
		/// </summary>
		[Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler")]
		public override unsafe global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder? OnCreateViewHolder (global::Android.Views.ViewGroup? p0, int p1)
		{
			const string __id = "onCreateViewHolder.(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java result is wrapped as a ViewHolder and owns its local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetOnNegativeButtonClick_IHandler ()
		{
			if (cb_onNegativeButtonClick_I == null)
				cb_onNegativeButtonClick_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnNegativeButtonClick_I);
			return cb_onNegativeButtonClick_I;
		}

		/// <summary>
		/// Resolves the managed peer and forwards the int argument unchanged to
		/// OnNegativeButtonClick.
		/// </summary>
		static void n_OnNegativeButtonClick_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnNegativeButtonClick (p0);
		}

		[Register ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
		public virtual unsafe void OnNegativeButtonClick (int p0)
		{
			const string __id = "onNegativeButtonClick.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The single int argument goes to Java by value; no references are created, so nothing
			// needs releasing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler ()
		{
			if (cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ == null)
				cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_);
			return cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
		}

		static void n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Unlike the other callbacks, p3 carries no null-forgiving operator, so a null Java
			// object reaches the managed override as null.
			var p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnPositiveButtonClick (p0, p1, p2, p3);
		}

		[Register ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
		public virtual unsafe void OnPositiveButtonClick (int p0, string? p1, int p2, global::Java.Lang.Object? p3)
		{
			const string __id = "onPositiveButtonClick.(ILjava/lang/String;ILjava/lang/Object;)V";
			// Only p1 needs a new local reference; p0 and p2 are ints and p3 reuses its existing
			// handle, so p1 alone is deleted in finally.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// A null p3 is sent to Java as a zero handle.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler ()
		{
			if (cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == null)
				cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I);
			return cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
		}

		/// <summary>
		/// Entry point Java uses for onBindViewHolder with a plain RecyclerView.ViewHolder; it
		/// dispatches to the managed override below, not to the ItemRowHolder overload.
		/// </summary>
		static void n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<AutoBookAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBindViewHolder (p0, p1);
		}

		/// <summary>
		/// Overrides the RecyclerView base member and forwards the holder and position to the Java
		/// onBindViewHolder that takes androidx RecyclerView$ViewHolder.
		/// </summary>
		[Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
		public override unsafe void OnBindViewHolder (global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder? p0, int p1)
		{
			const string __id = "onBindViewHolder.(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Per-class cache of the Java class reference and of method and field IDs, looked up by
		/// the "name.signature" strings used throughout; every member above depends on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/AutoBookAdaptor", typeof (AutoBookAdaptor));

		/// <summary>
		/// Binds the Java inner class AutoBookAdaptor$ItemRowHolder. Its properties read and write
		/// Java instance fields directly, with no managed copy, so values always reflect the Java
		/// object.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder", DoNotGenerateAcw=true)]
		public class ItemRowHolder : global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
		{

			/// <summary>
			/// Maps onto the Java field addPlaceHolderFrame. The getter adopts the local reference
			/// GetObjectValue returns, and the setter writes a new reference into the field.
			/// </summary>
			[Register ("addPlaceHolderFrame")]
			protected global::Android.Widget.FrameLayout? AddPlaceHolderFrame
			{
				get {
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A local reference is made only for the duration of SetValue; the Java field
					// keeps its own reference, so deleting the local one in finally leaves the
					// stored view intact.
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			[Register ("bookTitle")]
			protected global::Android.Widget.TextView? BookTitle
			{
				get {
					// Same read pattern as AddPlaceHolderFrame, for the bookTitle TextView field.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("bookTitle.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("bookTitle.Landroid/widget/TextView;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			[Register ("delete_book_img")]
			protected global::Android.Widget.ImageView? DeleteBookImg
			{
				get {
					// Reads the delete_book_img ImageView field; the field key includes its JNI
					// type, so a field type change on the Java side breaks this lookup.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("delete_book_img.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("delete_book_img.Landroid/widget/ImageView;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			[Register ("mainBookFrame")]
			protected global::Android.Widget.FrameLayout? MainBookFrame
			{
				get {
					// Reads the mainBookFrame FrameLayout field, adopting the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("mainBookFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("mainBookFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			[Register ("newBookImg")]
			protected global::Android.Widget.ImageView? NewBookImg
			{
				get {
					// Reads the newBookImg ImageView field.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("newBookImg.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("newBookImg.Landroid/widget/ImageView;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			[Register ("tv_book_title_below_book")]
			protected global::Android.Widget.TextView? TvBookTitleBelowBook
			{
				get {
					// Reads the tv_book_title_below_book TextView field.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("tv_book_title_below_book.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						// Writes the field under the same "name.type" key the getter reads, then
						// releases the temporary local reference in finally.
						_members.InstanceFields.SetValue ("tv_book_title_below_book.Landroid/widget/TextView;", this, new JniObjectReference (local_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			/// <summary>
			/// Hides the adapter's class_ref, so inside this nested type the handle refers to the
			/// inner Java class rather than the outer adapter.
			/// </summary>
			internal new static IntPtr class_ref {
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
			/// Activation constructor used when a Java holder object already exists and only needs
			/// a managed wrapper.
			/// </summary>
			protected ItemRowHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lcom/valsato/app/adapters/AutoBookAdaptor;Landroid/view/View;)V", "")]
			public unsafe ItemRowHolder (global::Com.Valsato.App.Adapters.AutoBookAdaptor? __self, global::Android.Views.View? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// ItemRowHolder is an inner Java class, so its constructor takes the outer adapter
				// as a hidden first argument. The signature is built from the declaring type's JNI
				// name, which gives
				// "(Lcom/valsato/app/adapters/AutoBookAdaptor;Landroid/view/View;)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/view/View;)V";
				// As in the adapter constructor, an existing Handle means a Java peer is already
				// attached, so no second Java holder is created.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// __self becomes the outer-instance argument of the inner class constructor; a
				// null adapter is passed as a Java null.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Same two-step creation as the adapter: allocate, bind the handle with
				// TransferLocalRef, then run the Java constructor with the same argument array.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Separate member cache keyed by the inner class's JNI name, so field and method IDs
			/// here never mix with the adapter's.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/AutoBookAdaptor$ItemRowHolder", typeof (ItemRowHolder));
		}
	}
}
