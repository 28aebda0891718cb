/*
 * Exposes an existing Java RecyclerView adapter class to managed code and carries calls across JNI
 * in both directions. Managed callers use the public members, which pack their arguments into
 * JniArgumentValue arrays and invoke the Java method with the same name and signature through the
 * shared _members table. Calls from Java arrive through the static n_ callbacks, which find the
 * managed peer for the incoming handle, unwrap the arguments and call the matching virtual member.
 * Each Get...Handler method builds the delegate for one of those callbacks once and then caches
 * it. The nested ItemRowHolder wraps the Java view-holder class, reads and writes its view fields
 * by name, and receives the adapter as its outer instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Widget;
using Java.Interop;
using Com.Valsato.App.Core;

namespace Com.Valsato.App.Adapters
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to produce a Java wrapper, so the Java class named here
    /// must already exist in the app with every method and field the keys below refer to.
    /// </summary>
    [Register("com/valsato/app/adapters/UserManualAdaptor", DoNotGenerateAcw = true)]
    public class UserManualAdaptor : AndroidX.RecyclerView.Widget.RecyclerView.Adapter, BookAlertDialog.IOnAlertDialogItemClick
    {
        /// <summary>
        /// One cached delegate per Java-callable method. Each starts null, is filled the first time
        /// its Get...Handler method is asked, and is reused after that.
        /// </summary>
        static Delegate cb_getItemCount;
        static Delegate cb_adapterDataRefresh;
        static Delegate cb_getLayoutModel_Ljava_lang_String_;
        static Delegate cb_onBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I;
        static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        static Delegate cb_onNegativeButtonClick_I;
        static Delegate cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
        static Delegate cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;

        /// <summary>
        /// Lookup table for this class's Java methods and fields, keyed by "name.signature"
        /// strings. Every instance call below goes through it, so each key must match the Java
        /// declaration exactly.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/UserManualAdaptor", typeof (UserManualAdaptor));

        /// <summary>
        /// JNI class handle of the Java peer type, resolved through _members.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and the managed type this binding
        /// stands for, so the runtime can tell this binding apart from a managed subclass of it.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. transfer
        /// says whether the wrapper takes over the incoming reference.
        /// </summary>
        protected UserManualAdaptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The signature declares java.util.ArrayList for both lists, so each IList is turned into
        /// a Java list handle before the call.
        /// </summary>
        [Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/util/ArrayList;)V", "")]
        public unsafe UserManualAdaptor (global::Android.App.Activity p0, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure> p1, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/util/ArrayList;)V";
            // A nonzero Handle means a Java object is already attached to this wrapper, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // ToLocalJniHandle returns local references that this constructor owns. The finally
            // block releases them even if creation throws.
            IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.ToLocalJniHandle (p1);
            IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel>.ToLocalJniHandle (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null activity reaches Java as a null reference.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                // Creation happens in two steps. StartCreateInstance makes the Java object from
                // the signature and the runtime type, SetHandle binds this wrapper to it, and
                // FinishCreateInstance completes construction through that handle, which is why
                // SetHandle must run between them.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // By now the Java object is built, so only the temporary local references to the
                // two lists are dropped here.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on ItemCount. The runtime asks it for the
        /// delegate when Java's getItemCount has to reach a managed override.
        /// </summary>
        static Delegate GetGetItemCountHandler()
        {
            if (cb_getItemCount == null)
                cb_getItemCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetItemCount);
            return cb_getItemCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Entry point from Java. It wraps native__this without taking ownership, because that
        /// reference belongs to the caller's JNI frame, then returns the virtual ItemCount.
        /// </summary>
        static int n_GetItemCount (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ItemCount;
        }

        public override unsafe int ItemCount {
            [Register ("getItemCount", "()I", "GetGetItemCountHandler")]
            get {
                // Calls Java getItemCount with no argument array and returns the int the Java
                // implementation gives.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getItemCount.()I", this, null);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for adapterDataRefresh, built and cached in the same way as the item-count
        /// one.
        /// </summary>
        static Delegate GetAdapterDataRefreshHandler()
        {
            if (cb_adapterDataRefresh == null)
                cb_adapterDataRefresh = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_AdapterDataRefresh);
            return cb_adapterDataRefresh;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a Java call of adapterDataRefresh to the managed virtual method, which a
        /// subclass may override.
        /// </summary>
        static void n_AdapterDataRefresh (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AdapterDataRefresh ();
        }

        /// <summary>
        /// Takes no arguments and returns nothing; whatever the refresh does happens in the Java
        /// implementation.
        /// </summary>
        [Register ("adapterDataRefresh", "()V", "GetAdapterDataRefreshHandler")]
        public virtual unsafe void AdapterDataRefresh ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("adapterDataRefresh.()V", this, null);
        }

#pragma warning disable 0169
        static Delegate GetGetLayoutModel_Ljava_lang_String_Handler()
        {
            if (cb_getLayoutModel_Ljava_lang_String_ == null)
                cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
            return cb_getLayoutModel_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Turns the Java string argument into a managed string, calls GetLayoutModel, and returns
        /// the result to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetLayoutModel (p0));
        }

        [Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel GetLayoutModel (string p0)
        {
            // The managed string becomes a new local Java string that has to be freed after the
            // call; the finally block frees it whether or not the call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, __args);
                // TransferLocalRef lets the returned wrapper take over the result's local
                // reference, so that reference needs no separate delete.
                return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Two onBindViewHolder registrations exist: this one takes the concrete ItemRowHolder, and
        /// the one further down takes the base RecyclerView.ViewHolder. Each has its own delegate
        /// and callback.
        /// </summary>
        static Delegate GetOnBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_IHandler()
        {
            if (cb_onBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I == null)
                cb_onBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I);
            return cb_onBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I;
        }
#pragma warning restore 0169

        static void n_OnBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The holder handle is wrapped as ItemRowHolder, so the holder-typed overload is the
            // one that gets called.
            global::Com.Valsato.App.Adapters.UserManualAdaptor.ItemRowHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor.ItemRowHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnBindViewHolder (p0, p1);
        }

        /// <summary>
        /// Overload declared on the Java class itself with an ItemRowHolder parameter, separate
        /// from the base-class override below. A null holder is sent as a Java null.
        /// </summary>
        [Register ("onBindViewHolder", "(Lcom/valsato/app/adapters/UserManualAdaptor$ItemRowHolder;I)V", "GetOnBindViewHolder_Lcom_valsato_app_adapters_UserManualAdaptor_ItemRowHolder_IHandler")]
        public virtual unsafe void OnBindViewHolder (global::Com.Valsato.App.Adapters.UserManualAdaptor.ItemRowHolder p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
            __args [1] = new JniArgumentValue (p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onBindViewHolder.(Lcom/valsato/app/adapters/UserManualAdaptor$ItemRowHolder;I)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for onCreateViewHolder; the delegate type carries the parent handle and the
        /// int p1 and returns a handle.
        /// </summary>
        static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler()
        {
            if (cb_onCreateViewHolder_Landroid_view_ViewGroup_I == null)
                cb_onCreateViewHolder_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCreateViewHolder_Landroid_view_ViewGroup_I);
            return cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the parent ViewGroup, asks the managed OnCreateViewHolder for a holder, and hands
        /// it back to Java as a fresh local reference.
        /// </summary>
        static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnCreateViewHolder (p0, p1));
        }

        /// <summary>
        /// The Java method returns ItemRowHolder, but this override must return the base ViewHolder
        /// type that RecyclerView.Adapter declares. Code that needs ItemRowHolder members therefore
        /// has to cast the result.
        /// </summary>
        [Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/UserManualAdaptor$ItemRowHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler")]
        public override unsafe global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder (global::Android.Views.ViewGroup p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
            __args [1] = new JniArgumentValue (p1);
            JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateViewHolder.(Landroid/view/ViewGroup;I)Lcom/valsato/app/adapters/UserManualAdaptor$ItemRowHolder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the negative-button callback of BookAlertDialog.IOnAlertDialogItemClick,
        /// which this class implements.
        /// </summary>
        static Delegate GetOnNegativeButtonClick_IHandler()
        {
            if (cb_onNegativeButtonClick_I == null)
                cb_onNegativeButtonClick_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_OnNegativeButtonClick_I);
            return cb_onNegativeButtonClick_I;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the int p0 from Java unchanged to the managed OnNegativeButtonClick.
        /// </summary>
        static void n_OnNegativeButtonClick_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnNegativeButtonClick (p0);
        }

        /// <summary>
        /// Sends p0 as the only argument to the Java onNegativeButtonClick.
        /// </summary>
        [Register ("onNegativeButtonClick", "(I)V", "GetOnNegativeButtonClick_IHandler")]
        public virtual unsafe void OnNegativeButtonClick (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onNegativeButtonClick.(I)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// The delegate signature carries four values after the JNI environment and this pointer:
        /// an int, a string handle, an int and an object handle.
        /// </summary>
        static Delegate GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler()
        {
            if (cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ == null)
                cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_);
            return cb_onPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_;
        }
#pragma warning restore 0169

        /// <summary>
        /// The ints are passed through as they are, the string is converted to a managed string,
        /// and the object is wrapped as Java.Lang.Object. None of the incoming references are taken
        /// over.
        /// </summary>
        static void n_OnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.OnPositiveButtonClick (p0, p1, p2, p3);
        }

        /// <summary>
        /// Order and types of the four arguments must match the Java signature (int, String, int,
        /// Object) exactly; p0 to p3 are passed through in that order.
        /// </summary>
        [Register ("onPositiveButtonClick", "(ILjava/lang/String;ILjava/lang/Object;)V", "GetOnPositiveButtonClick_ILjava_lang_String_ILjava_lang_Object_Handler")]
        public virtual unsafe void OnPositiveButtonClick (int p0, string p1, int p2, global::Java.Lang.Object p3)
        {
            // Only the string needs a new local reference here; p3 already has a handle, which is
            // borrowed.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                // A null p3 reaches Java as a null reference.
                __args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onPositiveButtonClick.(ILjava/lang/String;ILjava/lang/Object;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the base-class onBindViewHolder signature, cached separately from the
        /// ItemRowHolder overload.
        /// </summary>
        static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler()
        {
            if (cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == null)
                cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I);
            return cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java calls that use the base ViewHolder signature land here. The holder is wrapped as
        /// the base ViewHolder type and the base-signature override is called.
        /// </summary>
        static void n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Valsato.App.Adapters.UserManualAdaptor __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Adapters.UserManualAdaptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder p0 = global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
            ((global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter) __this).OnBindViewHolder (p0, p1);
        }

        /// <summary>
        /// Override of RecyclerView.Adapter.OnBindViewHolder. It forwards to the Java method with
        /// the androidx ViewHolder signature, which is distinct from the ItemRowHolder overload
        /// above.
        /// </summary>
        [Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
        public override unsafe void OnBindViewHolder (global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
            __args [1] = new JniArgumentValue (p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onBindViewHolder.(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", this, __args);
        }

        /// <summary>
        /// Managed view of the adapter's Java inner class ItemRowHolder. As with the adapter, no
        /// Java wrapper is made for it and it binds to the existing class.
        /// </summary>
        [Register("com/valsato/app/adapters/UserManualAdaptor$ItemRowHolder", DoNotGenerateAcw = true)]
        public class ItemRowHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
        {
            /// <summary>
            /// Separate member table for the inner class; its keys are looked up on the
            /// $ItemRowHolder Java class, not on the adapter.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/adapters/UserManualAdaptor$ItemRowHolder", typeof (global::Com.Valsato.App.Adapters.UserManualAdaptor.ItemRowHolder));

            /// <summary>
            /// Each protected property below maps one Java instance field. A read fetches the field
            /// from Java every time, and nothing is cached on the managed side.
            /// </summary>
            [Register("addPlaceHolderFrame")]
            protected FrameLayout AddPlaceHolderFrame {
                get {
                    // GetObjectValue yields a local reference, which the wrapper takes over
                    // through TransferLocalRef.
                    return global::Java.Lang.Object.GetObject<FrameLayout> (_members.InstanceFields.GetObjectValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // The value becomes a local reference only for the length of the write. The
                    // Java field holds its own reference, so deleting the local one afterwards
                    // leaves the field set.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("addPlaceHolderFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Same read and write pattern as AddPlaceHolderFrame, for the FrameLayout field
            /// coverFrame.
            /// </summary>
            [Register("coverFrame")]
            protected FrameLayout CoverFrame {
                get {
                    return global::Java.Lang.Object.GetObject<FrameLayout> (_members.InstanceFields.GetObjectValue ("coverFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("coverFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Field names are used as the Java side declares them, here with underscores, and the
            /// key must match both the name and the type descriptor.
            /// </summary>
            [Register("delete_book_img")]
            protected ImageView DeleteBookImg {
                get {
                    return global::Java.Lang.Object.GetObject<ImageView> (_members.InstanceFields.GetObjectValue ("delete_book_img.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("delete_book_img.Landroid/widget/ImageView;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Same pattern again for the FrameLayout field mainBookFrame.
            /// </summary>
            [Register("mainBookFrame")]
            protected FrameLayout MainBookFrame {
                get {
                    return global::Java.Lang.Object.GetObject<FrameLayout> (_members.InstanceFields.GetObjectValue ("mainBookFrame.Landroid/widget/FrameLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("mainBookFrame.Landroid/widget/FrameLayout;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// ImageView field newBookImg, read and written in the same way as delete_book_img.
            /// </summary>
            [Register("newBookImg")]
            protected ImageView NewBookImg {
                get {
                    return global::Java.Lang.Object.GetObject<ImageView> (_members.InstanceFields.GetObjectValue ("newBookImg.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("newBookImg.Landroid/widget/ImageView;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// TextView field; the descriptor differs from the ImageView and FrameLayout fields, so
            /// the key and the property type change together.
            /// </summary>
            [Register("tv_book_title_below_book")]
            protected TextView TvBookTitleBelowBook {
                get {
                    return global::Java.Lang.Object.GetObject<TextView> (_members.InstanceFields.GetObjectValue ("tv_book_title_below_book.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("tv_book_title_below_book.Landroid/widget/TextView;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// JNI class handle of the inner Java class, resolved through the inner _members table.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Points at the inner class, so calls from subclasses are judged against ItemRowHolder
            /// and not against the adapter.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Runtime-only constructor that wraps a Java holder which already exists.
            /// </summary>
            protected ItemRowHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [Register (".ctor", "(Lcom/valsato/app/adapters/UserManualAdaptor;Landroid/view/View;)V", "")]
            public unsafe ItemRowHolder (global::Com.Valsato.App.Adapters.UserManualAdaptor __self, global::Android.Views.View p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-static inner Java class takes its outer instance as the first constructor
                // argument, so the signature is built from the declaring type. For this class it
                // reads "(Lcom/valsato/app/adapters/UserManualAdaptor;Landroid/view/View;)V",
                // which matches the Register attribute above.
                string __id = "(L" + JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";Landroid/view/View;)V";
                // As in the adapter constructor, an existing handle means the Java object is
                // already attached, so nothing is created.
                if (Handle != IntPtr.Zero)
                    return;

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // __self goes first because the Java inner class takes its enclosing adapter as
                // the leading constructor argument, followed by the item view.
                __args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
                // Same two-step creation as the adapter constructor. Neither argument needed a new
                // local reference, so there is nothing to free afterwards.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
        }
    }
}
