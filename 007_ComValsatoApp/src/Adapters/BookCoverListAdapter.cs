/*
 * Exposes a Java RecyclerView adapter, and its nested view holder, to managed code through JNI.
 * Each public member either forwards a managed call to the Java method with the same name and
 * signature, or, through a cached static delegate and an n_ callback, lets Java call a managed
 * override. The n_ callback finds the managed peer for the incoming Java handle and calls the
 * virtual member, so Java reaches managed subclasses by the same path that managed callers use.
 * Each class keeps a static _members table that resolves its Java class, methods and fields from
 * "name.signature" keys, and every invocation and field access goes through it.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Adapters
{
	/// <summary>
	/// <para>Custom Adapter (actually combines a RecyclerView.Adapter with a RecyclerView.ViewHolder).</para>
	/// </summary>
	/// <remarks>
	///  <para>Custom Adapter (actually combines a RecyclerView.Adapter with a RecyclerView.ViewHolder).</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/valsato/app/adapters/BookCoverListAdapter", DoNotGenerateAcw=true)]
	public class BookCoverListAdapter : global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter, global::Com.Valsato.App.Core.BookAlertDialog.IOnAlertDialogItemClick {
		/// <java-name>getCheckedItemPosition</java-name>
		public virtual unsafe int CheckedItemPosition {
			// The Register attribute names GetGetCheckedItemPositionHandler as the supplier of the
			// native callback, which is how a managed override of this property becomes callable
			// from Java.
			[Register ("getCheckedItemPosition", "()I", "GetGetCheckedItemPositionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getCheckedItemPosition.()I", this, null); }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table rather than stored
		/// separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so inherited invocation helpers resolve
		/// methods against BookCoverListAdapter and not the RecyclerView.Adapter base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType, reports this wrapper's own Java class and managed type to the
		/// runtime's peer logic instead of the base adapter's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// incoming reference or leaves it with the caller.
		/// </summary>
		protected BookCoverListAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Java constructor takes an Activity, a java.util.ArrayList and a BookStructure, so
		/// the managed IList argument has to be turned into a Java list before the call.
		/// </summary>
		[Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Lcom/valsato/app/models/books/BookStructure;)V", "")]
		public unsafe BookCoverListAdapter (global::Android.App.Activity p0, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> p1, global::Com.Valsato.App.Models.Books.BookStructure p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when a Java object is attached to this peer, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a local JNI reference to a Java list built from p1; it is released in the
			// finally block, so it never outlives this constructor.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel>.ToLocalJniHandle (p1);
			try {
				// Three argument slots, one per parameter of the Java constructor signature; a
				// null Activity or BookStructure is passed as IntPtr.Zero, which Java sees as
				// null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// GetType() is passed rather than the literal type, so a managed subclass is
				// constructed as its own Java type while still running this Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Lcom/valsato/app/models/books/BookStructure;)V", GetType (), __args);
				// TransferLocalRef hands the new local reference to this peer, which is why it is
				// not deleted here; the handle is attached before FinishCreateInstance so the peer
				// is in place when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Lcom/valsato/app/models/books/BookStructure;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the list reference does not pile up in the
				// JNI local-reference table.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The delegates are held in static fields so they stay reachable for as long as Java may
		/// call through them; each is created on first request and then reused.
		/// </summary>
		static Delegate cb_getCheckedItemPosition;
		static Delegate cb_getItemCount;

		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps n_GetCheckedItemPosition so exceptions thrown in
		/// managed code are handled at the JNI boundary instead of unwinding into Java frames.
		/// </summary>
		static Delegate GetGetCheckedItemPositionHandler ()
		{
			if (cb_getCheckedItemPosition == null)
				cb_getCheckedItemPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCheckedItemPosition);
			return cb_getCheckedItemPosition;
		}

		/// <summary>
		/// Java passes its JNI environment and its own object; DoNotTransfer is used because that
		/// reference belongs to the caller and must not be released by the peer.
		/// </summary>
		static int n_GetCheckedItemPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the property here runs any managed override; without one it calls back into
			// Java's getCheckedItemPosition.
			return __this.CheckedItemPosition;
		}
		/// <java-name>getItemCount</java-name>
		public override unsafe int ItemCount {
			// Overrides the managed Adapter.ItemCount but reads the count by a virtual call to
			// Java's getItemCount, so the Java implementation decides how many rows the
			// RecyclerView shows.
			[Register ("getItemCount", "()I", "GetGetItemCountHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemCount.()I", this, null); }
		}

		static Delegate GetGetItemCountHandler ()
		{
			if (cb_getItemCount == null)
				cb_getItemCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetItemCount);
			return cb_getItemCount;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides ItemCount; the returned int crosses JNI
		/// by value with no reference handling.
		/// </summary>
		static int n_GetItemCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ItemCount;
		}

		static Delegate cb_getLayoutModel_Ljava_lang_String_;
#pragma warning disable 1591

		/// <summary>
		/// Supplies the callback delegate for getLayoutModel, built once and cached like the
		/// others.
		/// </summary>
		static Delegate GetGetLayoutModel_Ljava_lang_String_Handler ()
		{
			if (cb_getLayoutModel_Ljava_lang_String_ == null)
				cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
			return cb_getLayoutModel_Ljava_lang_String_;
		}

		[Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel GetLayoutModel (string? p0)
		{
			// Creates a Java String local reference for the lookup key; the finally block deletes
			// it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, __args);
				// TransferLocalRef gives the wrapper ownership of the returned reference; the
				// null-forgiving operator only silences the compiler, and Java may still return
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for managed overrides: the Java key string is copied into a managed string, and
		/// the managed result is turned back into a local JNI reference that Java receives as the
		/// return value.
		/// </summary>
		static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle( __this.GetLayoutModel (p0));
		}

#pragma warning restore 1591

		/// <summary>
		/// Two OnBindViewHolder members exist: this cache serves the overload typed to the nested
		/// ItemRowHolder, and a second one further down serves the base ViewHolder overload.
		/// </summary>
		static Delegate cb_onBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I;
#pragma warning disable 1591

		static Delegate GetOnBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_IHandler ()
		{
			if (cb_onBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I == null)
				cb_onBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I);
			return cb_onBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I;
		}

		/// <summary>
		/// A separate Java overload taking ItemRowHolder; it is virtual and does not override the
		/// managed base OnBindViewHolder, so the two dispatch independently by signature.
		/// </summary>
		[Register ("onBindViewHolder", "(Lcom/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder;I)V", "GetOnBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_IHandler")]
		public virtual unsafe void OnBindViewHolder (global::Com.Valsato.App.Adapters.BookCoverListAdapter.ItemRowHolder? p0, int p1)
		{
			// Two slots: the holder handle, or IntPtr.Zero for null, and the row position p1
			// passed as a plain int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBindViewHolder.(Lcom/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder;I)V", this, __args);
		}

		static void n_OnBindViewHolder_Lcom_valsato_app_adapters_BookCoverListAdapter_ItemRowHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Valsato.App.Adapters.BookCoverListAdapter.ItemRowHolder? p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter.ItemRowHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBindViewHolder (p0, p1);
		}

		/// <summary>
		/// Cached callback for onCreateViewHolder, resolved through the handler named in its
		/// Register attribute.
		/// </summary>
		static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
#pragma warning restore 1591

		static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler ()
		{
			if (cb_onCreateViewHolder_Landroid_view_ViewGroup_I == null)
				cb_onCreateViewHolder_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCreateViewHolder_Landroid_view_ViewGroup_I);
			return cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.adapters']/class[@name='BookCoverListAdapter']/method[@name='onCreateViewHolder' and count(parameter)=2 and parameter[1][@type='android.view.ViewGroup'] and parameter[2][@type='int']]"
		[Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler")]
		public override unsafe global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder? OnCreateViewHolder (global::Android.Views.ViewGroup? p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// The Java method is declared to return ItemRowHolder, but the managed override must
			// return the base ViewHolder type, so the result is wrapped as ViewHolder and
			// ownership of the returned local reference passes to that wrapper.
			return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateViewHolder.(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.ViewGroup? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A managed override's result is handed to Java as a new local reference; because the
			// Java signature declares ItemRowHolder, an override is expected to return an
			// ItemRowHolder.
			return JNIEnv.ToLocalJniHandle( __this.OnCreateViewHolder (p0, p1));
		}

		static Delegate cb_onNegativeButtonClick_I;

		/// <summary>
		/// Handler for the negative button callback of the alert dialog listener interface this
		/// class implements.
		/// </summary>
		static Delegate GetOnNegativeButtonClick_IHandler ()
		{
			if (cb_onNegativeButtonClick_I == null)
				cb_onNegativeButtonClick_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnNegativeButtonClick_I);
			return cb_onNegativeButtonClick_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.adapters']/class[@name='BookCoverListAdapter']/method[@name='onNegativeButtonClick' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
		public virtual unsafe void OnNegativeButtonClick (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onNegativeButtonClick.(I)V", this, __args);
		}

		static void n_OnNegativeButtonClick_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNegativeButtonClick (p0);
		}

		static Delegate cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;

		/// <summary>
		/// Handler for the four-argument positive button callback of the same dialog listener
		/// interface.
		/// </summary>
		static Delegate GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler ()
		{
			if (cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ == null)
				cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_);
			return cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.adapters']/class[@name='BookCoverListAdapter']/method[@name='onPositiveButtonClick' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.Object']]"
		[Register ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
		public virtual unsafe void OnPositiveButtonClick (int p0, string? p1, int p2, global::Java.Lang.Object? p3)
		{
			// Only the string argument needs a temporary local reference; the two ints go by value
			// and the Object goes by its existing handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// A null Object argument is sent as IntPtr.Zero; the handle of a non-null one
				// stays owned by its wrapper and is not deleted here.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPositiveButtonClick.(ILjava/lang/String;ILjava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Java's string is copied into a managed string, and its Object is wrapped without taking
		/// ownership, before the managed override runs.
		/// </summary>
		static void n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnPositiveButtonClick (p0, p1, p2, p3);
		}

		/// <summary>
		/// Despite the android_support_v7 name, this cache serves the base androidx
		/// RecyclerView.ViewHolder overload that the Register attribute below names.
		/// </summary>
		static Delegate cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;

		static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler ()
		{
			if (cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == null)
				cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I);
			return cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
		}

		/// <summary>
		/// Overrides the managed Adapter.OnBindViewHolder and forwards to the Java method whose
		/// parameter is the base androidx ViewHolder type.
		/// </summary>
		[Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
		public override unsafe void OnBindViewHolder (global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder? p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBindViewHolder.(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", this, __args);
		}

		/// <summary>
		/// Java-to-managed path for the base overload; the holder is wrapped as a plain ViewHolder
		/// without taking ownership of its reference.
		/// </summary>
		static void n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Adapters.BookCoverListAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.BookCoverListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder? p0 = global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBindViewHolder (p0, p1);
		}

		/// <summary>
		/// Built once per class from the JNI class name and managed type; every "name.signature"
		/// string in this class is looked up against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/BookCoverListAdapter", typeof (BookCoverListAdapter));

		/// <summary>
		/// <para>RecyclerView.ViewHolder inner class.</para>
		/// </summary>
		/// <java-name>ItemRowHolder</java-name>
		[global::Android.Runtime.Register ("com/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder", DoNotGenerateAcw=true)]
		public class ItemRowHolder : global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder {
			/// <java-name>addPlaceHolderFrame</java-name>
			[Register ("addPlaceHolderFrame")]
			protected global::Android.Widget.FrameLayout AddPlaceHolderFrame {
				// Reads the Java field on every access, with no managed copy kept, so the result
				// always reflects the Java object's current value.
				get {
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The value gets its own local reference for the SetValue call; the Java field
					// stores its own reference to the view, so the local one is deleted in the
					// finally block.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>bookTitle</java-name>
			[Register ("bookTitle")]
			protected global::Android.Widget.TextView BookTitle {
				get {
					// Same per-access field read as the other view fields, keyed by the field name
					// and its TextView type signature.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("bookTitle.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// Writes the Java bookTitle field; the temporary local reference is
						// released right afterward, even if the write throws.
						_members.InstanceFields.SetValue ("bookTitle.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>check_Btn</java-name>
			[Register ("check_Btn")]
			protected global::Android.Widget.ImageView CheckBtn {
				get {
					// Reads the Java field check_Btn; the managed property name differs, but the
					// Register attribute and key use the Java name.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("check_Btn.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// The key must keep the Java spelling check_Btn, since the field is found
						// by that exact name and signature.
						_members.InstanceFields.SetValue ("check_Btn.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>mainBookFrame</java-name>
			[Register ("mainBookFrame")]
			protected global::Android.Widget.FrameLayout MainBookFrame {
				get {
					// The Java field is declared as FrameLayout, so the key carries that type
					// signature.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("mainBookFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("mainBookFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>mainBookFrameBack</java-name>
			[Register ("mainBookFrameBack")]
			protected global::Android.Widget.FrameLayout MainBookFrameBack {
				get {
					// Separate Java field from mainBookFrame, with its own key; the two properties
					// never share storage.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("mainBookFrameBack.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("mainBookFrameBack.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>newBookImg</java-name>
			[Register ("newBookImg")]
			protected global::Android.Widget.ImageView NewBookImg {
				get {
					// Per-access read of the ImageView field newBookImg from the Java holder.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("newBookImg.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("newBookImg.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <java-name>parentLayout</java-name>
			[Register ("parentLayout")]
			protected global::Android.Widget.FrameLayout ParentLayout {
				get {
					// Per-access read of the FrameLayout field parentLayout; like the other fields
					// it is protected, so only subclasses reach it from managed code.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("parentLayout.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("parentLayout.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Class handle of the nested Java class, drawn from the holder's own member table and
			/// not the adapter's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the holder's own member table, so field and method lookups resolve against
			/// the nested class.
			/// </summary>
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
			/// Wraps an existing Java holder object; transfer says whether the peer takes over the
			/// incoming reference.
			/// </summary>
			protected ItemRowHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Lcom/valsato/app/adapters/BookCoverListAdapter;Landroid/view/View;)V", "")]
			public unsafe ItemRowHolder (global::Com.Valsato.App.Adapters.BookCoverListAdapter __self, global::Android.Views.View p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built from the enclosing type's JNI name; for ItemRowHolder
				// itself it becomes
				// "(Lcom/valsato/app/adapters/BookCoverListAdapter;Landroid/view/View;)V",
				// matching the Register attribute, and it is built before the handle check even
				// though that check may return early.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/view/View;)V";
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The first argument is the enclosing adapter instance, which the Java inner-class
				// constructor takes ahead of the item View.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The new local reference passes to this peer before FinishCreateInstance, as in
				// the adapter's constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Member table keyed by the nested Java name with its $ separator; the holder's fields
			/// and constructor are resolved through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/BookCoverListAdapter$ItemRowHolder", typeof (ItemRowHolder));
		}
	}
}
