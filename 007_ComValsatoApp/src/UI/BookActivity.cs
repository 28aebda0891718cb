/*
 * Binds the Java activity class com/valsato/app/ui/BookActivity and three of its inner classes to
 * managed types, so C# code can call their Java methods and Java can call back into C# overrides.
 * Managed calls pack their arguments into a stack-allocated JniArgumentValue array and invoke the
 * Java method through the static _members table of their own class, keyed by a "name.signature"
 * string that must match the Java declaration exactly. In the other direction, each bound Java
 * method has a lazily cached static delegate and an n_ entry point that turns the raw JNI handles
 * back into managed objects and calls the virtual C# method, which a managed subclass can
 * override. Strings and lists are turned into temporary local references before the call and
 * deleted in a finally block afterwards, while returned objects are wrapped with TransferLocalRef
 * so the managed wrapper takes over that reference.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Com.Valsato.App.Interfaces;
using Com.Valsato.App.Models.Books;
using Com.Valsato.App.Models.PhotoLayout;

namespace Com.Valsato.App.UI
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java wrapper class is produced for this type; it binds to
    /// the existing Java class at the registered path, so that string must match the class's JNI
    /// name exactly or every lookup through _members fails.
    /// </summary>
    [Register("com/valsato/app/ui/BookActivity", DoNotGenerateAcw = true)]
    public class BookActivity : BaseActivity ,View.IOnClickListener, IAnimationInterfaceClass, IRecyclerViewClickListener, ITipsListener
    {
        /// <summary>
        /// Per-type lookup table for the Java class: it caches the class reference and resolves
        /// static fields, constructors and methods by their "name.signature" keys. Each nested
        /// class declares its own _members, which hides this one inside the nested class body.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookActivity", typeof(BookActivity));

        /// <summary>
        /// Raw JNI class handle for BookActivity, read from the same cached peer type that
        /// ThresholdClass uses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the Java.Lang.Object base at this type's member table, so inherited invocations
        /// resolve against com/valsato/app/ui/BookActivity rather than a base Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this binding
        /// covers; both come from _members, so they stay consistent with the method lookups below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Static Java boolean field of the class, so one value is shared by all instances and by
        /// the Java code; the ".Z" suffix is the JNI type code for boolean and must stay in step
        /// with the field's Java type.
        /// </summary>
        [Register("isEditPhotoBookbtnClick")]
        public static bool IsEditPhotoBookbtnClick
        {
            get { return _members.StaticFields.GetBooleanValue("isEditPhotoBookbtnClick.Z"); }
            // Writes straight through to the Java static field; there is no managed copy to keep
            // in sync, and the getter always reads the current Java value.
            set { _members.StaticFields.SetValue("isEditPhotoBookbtnClick.Z", value); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance; transfer says whether the wrapper
        /// takes over the given reference or leaves it with the caller. No new Java object is
        /// created here.
        /// </summary>
        protected BookActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BookActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" selects the Java constructor with no parameters and a void result.
            const string signature = "()V";
            // A non-zero Handle means this peer is already bound to a Java object, so creating
            // another one here would replace that binding; the constructor then does nothing more.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance and FinishCreateInstance must be called as a pair with the same
            // signature and arguments; together they allocate and construct the Java object for
            // GetType(), so a managed subclass gets an instance of its own Java class rather than
            // plain BookActivity.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // TransferLocalRef makes this wrapper the owner of the new local reference, so it is
            // not deleted here.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Binds the Java inner class BookActivity$BookTextOnClickListner, which implements both
        /// the click listener and the save-result listener interfaces. Its only constructor wraps
        /// an existing handle, so C# can use instances that Java hands over but cannot create new
        /// ones through this type.
        /// </summary>
        [Register("com/valsato/app/ui/BookActivity$BookTextOnClickListner", DoNotGenerateAcw = true)]
        public class BookTextOnClickListner : Java.Lang.Object, View.IOnClickListener ,Com.Valsato.App.HelperClass.ViewTOScreenshot.IOnSaveResultListener
        {
            /// <summary>
            /// This table hides the outer BookActivity._members, so every lookup in this nested
            /// class resolves against the inner Java class and not the activity.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookActivity$BookTextOnClickListner", typeof(BookTextOnClickListner));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected BookTextOnClickListner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached on first use by the handler below, so one delegate serves all instances and,
            /// being held in a static field, stays reachable for as long as Java may call it.
            /// </summary>
            static Delegate cb_onClick_Landroid_view_View_;

            /// <summary>
            /// Named in the Register attribute on OnClick; the runtime calls it to obtain the
            /// native callback when it registers a managed subclass's override with Java.
            /// </summary>
            static Delegate GetOnClick_Landroid_view_View_Handler()
            {
                if (cb_onClick_Landroid_view_View_ == null)
                    cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
                return cb_onClick_Landroid_view_View_;
            }

            /// <summary>
            /// Entry point for Java calling onClick on a managed subclass: it finds the managed
            /// peer for native__this and the view, then calls the virtual OnClick so the override
            /// runs. DoNotTransfer leaves both references owned by the Java caller.
            /// </summary>
            static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var listener = Java.Lang.Object.GetObject<BookTextOnClickListner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var view = Java.Lang.Object.GetObject<View>(native_p0, JniHandleOwnership.DoNotTransfer);
                listener.OnClick(view);
            }

            [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
            public virtual unsafe void OnClick(View p0)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null view is passed as a zero handle, which Java receives as null.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // When this object's type is exactly the bound type the call is dispatched
                // virtually; for a managed subclass it goes non-virtually to the Java method, so
                // base.OnClick from an override does not recurse back into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }

            static Delegate cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;

            static Delegate GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler()
            {
                // Delegate type mirrors the JNI callback: environment, this, then the four Java
                // parameters in order, with the boolean passed directly.
                if (cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ == null)
                    cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>(n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_));
                return cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
            }

            /// <summary>
            /// Java strings arrive as handles and are copied into managed strings with GetString;
            /// p2 is wrapped only as a plain Java.Lang.Object, so an override that needs a concrete
            /// type must convert it itself.
            /// </summary>
            static void n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
            {
                var listener = Java.Lang.Object.GetObject<BookTextOnClickListner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                var p2 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p2, JniHandleOwnership.DoNotTransfer);
                string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
                listener.OnSaveResult(p0, p1, p2, p3);
            }

            /// <summary>
            /// The signature maps Z, String, Object and String in order to p0 to p3, with a void
            /// result; args must be filled in that same order.
            /// </summary>
            [Register("onSaveResult", "(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler")]
            public virtual unsafe void OnSaveResult(bool p0, string p1, Java.Lang.Object p2, string p3)
            {
                // NewString creates local references owned by this method; the finally block
                // deletes them even when the Java call throws, so repeated calls do not pile up
                // local references.
                IntPtr nativeP1 = JNIEnv.NewString(p1);
                IntPtr nativeP3 = JNIEnv.NewString(p3);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[4];
                    args[0] = new JniArgumentValue(p0);
                    args[1] = new JniArgumentValue(nativeP1);
                    // p2 already has a handle, so it is passed as is and needs no cleanup
                    // afterwards.
                    args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
                    args[3] = new JniArgumentValue(nativeP3);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("onSaveResult.(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeP1);
                    JNIEnv.DeleteLocalRef(nativeP3);
                }
            }
        }

        /// <summary>
        /// Binds the Java inner adapter class; each BaseAdapter member it overrides here forwards
        /// to the Java implementation, and a managed subclass can override them again through the
        /// n_ callbacks.
        /// </summary>
        [Register("com/valsato/app/ui/BookActivity$NoteViewAdapter", DoNotGenerateAcw = true)]
        public class NoteViewAdapter : BaseAdapter
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookActivity$NoteViewAdapter", typeof(NoteViewAdapter));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected NoteViewAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lcom/valsato/app/ui/BookActivity;Landroid/content/Context;Ljava/util/ArrayList;)V", "")]
            public unsafe NoteViewAdapter(BookActivity activity, Context context, IList<BookPageModel> bookPageModels) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The signature is built at run time because the Java inner class takes the outer
                // BookActivity as a hidden first constructor argument. It expands to
                // "(Lcom/valsato/app/ui/BookActivity;Landroid/content/Context;Ljava/util/ArrayList;)V",
                // so it must match the order of args[0..2] below.
                string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;Ljava/util/ArrayList;)V";
                if (Handle != IntPtr.Zero)
                    return;

                // Copies the managed list into a new java.util.ArrayList local reference, because
                // the Java constructor is declared with ArrayList, not List. The copy is taken
                // here, so later changes to bookPageModels are not seen by the Java adapter.
                IntPtr nativeList = JavaList<BookPageModel>.ToLocalJniHandle(bookPageModels);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[3];
                    // A null activity or context is sent as a zero handle, which Java sees as
                    // null; the same args array is passed to both StartCreateInstance and
                    // FinishCreateInstance.
                    args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                    args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                    args[2] = new JniArgumentValue(nativeList);
                    JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Runs even if construction throws, so the temporary ArrayList reference is
                    // released on every path.
                    JNIEnv.DeleteLocalRef(nativeList);
                }
            }

            static Delegate cb_getCount;

            static Delegate GetGetCountHandler()
            {
                if (cb_getCount == null)
                    cb_getCount = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetCount));
                return cb_getCount;
            }

            /// <summary>
            /// Java reaches this only for a managed subclass that overrides Count; the int returned
            /// is the override's value.
            /// </summary>
            static int n_GetCount(IntPtr jnienv, IntPtr native__this)
            {
                var adapter = Java.Lang.Object.GetObject<NoteViewAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return adapter.Count;
            }

            /// <summary>
            /// Without an override, reading Count calls Java getCount; "()I" means no parameters
            /// and an int result, so args is null.
            /// </summary>
            public override unsafe int Count
            {
                [Register("getCount", "()I", "GetGetCountHandler")]
                get { return _members.InstanceMethods.InvokeVirtualInt32Method("getCount.()I", this, null); }
            }

            static Delegate cb_getItem_I;

            static Delegate GetGetItem_IHandler()
            {
                if (cb_getItem_I == null)
                    cb_getItem_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_GetItem_I));
                return cb_getItem_I;
            }

            /// <summary>
            /// The managed item is turned into a new local reference and returned to Java, which
            /// takes over that reference through the JNI return.
            /// </summary>
            static IntPtr n_GetItem_I(IntPtr jnienv, IntPtr native__this, int position)
            {
                var adapter = Java.Lang.Object.GetObject<NoteViewAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(adapter.GetItem(position));
            }

            [Register("getItem", "(I)Ljava/lang/Object;", "GetGetItem_IHandler")]
            public override unsafe Java.Lang.Object GetItem(int position)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(position);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getItem.(I)Ljava/lang/Object;", this, args);
                // TransferLocalRef makes the wrapper the owner of the returned reference; the
                // result is typed only as Java.Lang.Object, so callers convert it to the concrete
                // item type.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_getItemId_I;

            static Delegate GetGetItemId_IHandler()
            {
                if (cb_getItemId_I == null)
                    cb_getItemId_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, long>(n_GetItemId_I));
                return cb_getItemId_I;
            }

            static long n_GetItemId_I(IntPtr jnienv, IntPtr native__this, int position)
            {
                var adapter = Java.Lang.Object.GetObject<NoteViewAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return adapter.GetItemId(position);
            }

            /// <summary>
            /// J in "(I)J" is the JNI code for long, matching the 64-bit result of
            /// InvokeVirtualInt64Method.
            /// </summary>
            [Register("getItemId", "(I)J", "GetGetItemId_IHandler")]
            public override unsafe long GetItemId(int position)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(position);
                return _members.InstanceMethods.InvokeVirtualInt64Method("getItemId.(I)J", this, args);
            }

            static Delegate cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;

            static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler()
            {
                if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
                    cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>(n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_));
                return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
            }

            /// <summary>
            /// convertView and parent can arrive as zero handles and then become null; Android
            /// passes a null convertView when it has no existing view to reuse.
            /// </summary>
            static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_(IntPtr jnienv, IntPtr native__this, int position, IntPtr native_convertView, IntPtr native_parent)
            {
                var adapter = Java.Lang.Object.GetObject<NoteViewAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var convertView = Java.Lang.Object.GetObject<View>(native_convertView, JniHandleOwnership.DoNotTransfer);
                var parent = Java.Lang.Object.GetObject<ViewGroup>(native_parent, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(adapter.GetView(position, convertView, parent));
            }

            [Register("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
            public override unsafe View GetView(int position, View convertView, ViewGroup parent)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(position);
                // Null arguments are sent as zero handles, so Java receives null for a missing
                // convertView or parent.
                args[1] = new JniArgumentValue(convertView == null ? IntPtr.Zero : convertView.Handle);
                args[2] = new JniArgumentValue(parent == null ? IntPtr.Zero : parent.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getView.(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", this, args);
                // The returned view wrapper owns the local reference; a Java null result gives a
                // null View.
                return Java.Lang.Object.GetObject<View>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Binds the Java inner click-listener class BookActivity$OnBookPageItemClickListner; like
        /// BookTextOnClickListner, its only constructor takes an existing handle, so it can only be
        /// wrapped around Java instances.
        /// </summary>
        [Register("com/valsato/app/ui/BookActivity$OnBookPageItemClickListner", DoNotGenerateAcw = true)]
        public class OnBookPageItemClickListner : Java.Lang.Object, View.IOnClickListener
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/BookActivity$OnBookPageItemClickListner", typeof(OnBookPageItemClickListner));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected OnBookPageItemClickListner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// These statics are separate from the fields of the same name in the other classes;
            /// each nested class keeps its own cached delegate.
            /// </summary>
            static Delegate cb_onClick_Landroid_view_View_;

            static Delegate GetOnClick_Landroid_view_View_Handler()
            {
                if (cb_onClick_Landroid_view_View_ == null)
                    cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
                return cb_onClick_Landroid_view_View_;
            }

            /// <summary>
            /// native_v is wrapped without taking ownership; a zero handle becomes a null view
            /// passed to the override.
            /// </summary>
            static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
            {
                var listener = Java.Lang.Object.GetObject<OnBookPageItemClickListner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
                listener.OnClick(view);
            }

            [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
            public virtual unsafe void OnClick(View v)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }
        }

        /// <summary>
        /// The members from here on bind BookActivity's own Java methods, each as a cached
        /// delegate, a static n_ callback into the virtual managed method, and that virtual method
        /// calling the Java implementation.
        /// </summary>
        static Delegate cb_changeView_Z;

        static Delegate GetChangeView_ZHandler()
        {
            if (cb_changeView_Z == null)
                cb_changeView_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_ChangeView_Z));
            return cb_changeView_Z;
        }

        static void n_ChangeView_Z(IntPtr jnienv, IntPtr native__this, bool flip)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.ChangeView(flip);
        }

        /// <summary>
        /// The bool is passed as a JNI boolean, matching the Z in "(Z)V".
        /// </summary>
        [Register("changeView", "(Z)V", "GetChangeView_ZHandler")]
        public virtual unsafe void ChangeView(bool flip)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(flip);
            _members.InstanceMethods.InvokeVirtualVoidMethod("changeView.(Z)V", this, args);
        }

        static Delegate cb_getDegrees_F;

        static Delegate GetGetDegrees_FHandler()
        {
            if (cb_getDegrees_F == null)
                cb_getDegrees_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_GetDegrees_F));
            return cb_getDegrees_F;
        }

        static void n_GetDegrees_F(IntPtr jnienv, IntPtr native__this, float degree)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.GetDegrees(degree);
        }

        /// <summary>
        /// Java getDegrees takes a float (F) and returns void (V), so the managed method returns
        /// nothing and only forwards degree.
        /// </summary>
        [Register("getDegrees", "(F)V", "GetGetDegrees_FHandler")]
        public virtual unsafe void GetDegrees(float degree)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(degree);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getDegrees.(F)V", this, args);
        }

        static Delegate cb_flipOnVertical_Landroid_view_View_F;

        static Delegate GetFlipOnVertical_Landroid_view_View_FHandler()
        {
            if (cb_flipOnVertical_Landroid_view_View_F == null)
                cb_flipOnVertical_Landroid_view_View_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, float>(n_FlipOnVertical_Landroid_view_View_F));
            return cb_flipOnVertical_Landroid_view_View_F;
        }

        static void n_FlipOnVertical_Landroid_view_View_F(IntPtr jnienv, IntPtr native__this, IntPtr native_target, float boundary)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var target = Java.Lang.Object.GetObject<View>(native_target, JniHandleOwnership.DoNotTransfer);
            activity.FlipOnVertical(target, boundary);
        }

        /// <summary>
        /// Arguments are packed in Java parameter order, View then float; swapping the slots would
        /// make Java read the float as an object reference.
        /// </summary>
        [Register("flipOnVertical", "(Landroid/view/View;F)V", "GetFlipOnVertical_Landroid_view_View_FHandler")]
        public virtual unsafe void FlipOnVertical(View target, float boundary)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(target == null ? IntPtr.Zero : target.Handle);
            args[1] = new JniArgumentValue(boundary);
            _members.InstanceMethods.InvokeVirtualVoidMethod("flipOnVertical.(Landroid/view/View;F)V", this, args);
        }

        static Delegate cb_setTrayImagesVisibility;

        static Delegate GetSetTrayImagesVisibilityHandler()
        {
            if (cb_setTrayImagesVisibility == null)
                cb_setTrayImagesVisibility = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SetTrayImagesVisibility));
            return cb_setTrayImagesVisibility;
        }

        static void n_SetTrayImagesVisibility(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.SetTrayImagesVisibility();
        }

        /// <summary>
        /// No parameters, so null is passed in place of an argument array.
        /// </summary>
        [Register("setTrayImagesVisibility", "()V", "GetSetTrayImagesVisibilityHandler")]
        public virtual unsafe void SetTrayImagesVisibility()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("setTrayImagesVisibility.()V", this, null);
        }

        /// <summary>
        /// BookActivity's own onClick as a View.IOnClickListener; it uses the same key string as
        /// the inner listeners, but resolves through the outer class's _members, so it reaches a
        /// different Java method.
        /// </summary>
        static Delegate cb_onClick_Landroid_view_View_;

        static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
            return cb_onClick_Landroid_view_View_;
        }

        static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            activity.OnClick(view);
        }

        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick(View v)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
        }

        static Delegate cb_recyclerViewListClicked_Landroid_view_View_I;

        static Delegate GetRecyclerViewListClicked_Landroid_view_View_IHandler()
        {
            if (cb_recyclerViewListClicked_Landroid_view_View_I == null)
                cb_recyclerViewListClicked_Landroid_view_View_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int>(n_RecyclerViewListClicked_Landroid_view_View_I));
            return cb_recyclerViewListClicked_Landroid_view_View_I;
        }

        /// <summary>
        /// position is passed through unchanged; nothing here checks its range, so any bounds rule
        /// is that of the override or the Java method.
        /// </summary>
        static void n_RecyclerViewListClicked_Landroid_view_View_I(IntPtr jnienv, IntPtr native__this, IntPtr native_v, int position)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            activity.RecyclerViewListClicked(view, position);
        }

        [Register("recyclerViewListClicked", "(Landroid/view/View;I)V", "GetRecyclerViewListClicked_Landroid_view_View_IHandler")]
        public virtual unsafe void RecyclerViewListClicked(View v, int position)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
            args[1] = new JniArgumentValue(position);
            _members.InstanceMethods.InvokeVirtualVoidMethod("recyclerViewListClicked.(Landroid/view/View;I)V", this, args);
        }

        static Delegate cb_hideShowBottomSheet_I;

        static Delegate GetHideShowBottomSheet_IHandler()
        {
            if (cb_hideShowBottomSheet_I == null)
                cb_hideShowBottomSheet_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_HideShowBottomSheet_I));
            return cb_hideShowBottomSheet_I;
        }

        static void n_HideShowBottomSheet_I(IntPtr jnienv, IntPtr native__this, int value)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.HideShowBottomSheet(value);
        }

        /// <summary>
        /// The int is forwarded as a JNI int with no managed check on its value, matching "(I)V".
        /// </summary>
        [Register("hideShowBottomSheet", "(I)V", "GetHideShowBottomSheet_IHandler")]
        public virtual unsafe void HideShowBottomSheet(int value)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeVirtualVoidMethod("hideShowBottomSheet.(I)V", this, args);
        }

        static Delegate cb_isVisibleBookShadow_I;

        static Delegate GetIsVisibleBookShadow_IHandler()
        {
            if (cb_isVisibleBookShadow_I == null)
                cb_isVisibleBookShadow_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_IsVisibleBookShadow_I));
            return cb_isVisibleBookShadow_I;
        }

        static void n_IsVisibleBookShadow_I(IntPtr jnienv, IntPtr native__this, int value)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.IsVisibleBookShadow(value);
        }

        /// <summary>
        /// Despite taking an int and returning void, this is a call, not a query; nothing comes
        /// back to test.
        /// </summary>
        [Register("isVisibleBookShadow", "(I)V", "GetIsVisibleBookShadow_IHandler")]
        public virtual unsafe void IsVisibleBookShadow(int value)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeVirtualVoidMethod("isVisibleBookShadow.(I)V", this, args);
        }

        static Delegate cb_LockRotation;

        static Delegate GetLockRotationHandler()
        {
            if (cb_LockRotation == null)
                cb_LockRotation = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_LockRotation));
            return cb_LockRotation;
        }

        static void n_LockRotation(IntPtr jnienv, IntPtr native__this)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.LockRotation();
        }

        /// <summary>
        /// The Java method name starts with a capital L, so the key must stay "LockRotation.()V"; a
        /// lower-case form would not be found.
        /// </summary>
        [Register("LockRotation", "()V", "GetLockRotationHandler")]
        public virtual unsafe void LockRotation()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("LockRotation.()V", this, null);
        }

        static Delegate cb_onTipsButtonClick_IZ;

        static Delegate GetOnTipsButtonClick_IZHandler()
        {
            if (cb_onTipsButtonClick_IZ == null)
                cb_onTipsButtonClick_IZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, bool>(n_OnTipsButtonClick_IZ));
            return cb_onTipsButtonClick_IZ;
        }

        static void n_OnTipsButtonClick_IZ(IntPtr jnienv, IntPtr native__this, int type, bool p1)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            activity.OnTipsButtonClick(type, p1);
        }

        /// <summary>
        /// "(IZ)V" means an int followed by a boolean, so type goes in args[0] and p1 in args[1].
        /// </summary>
        [Register("onTipsButtonClick", "(IZ)V", "GetOnTipsButtonClick_IZHandler")]
        public virtual unsafe void OnTipsButtonClick(int type, bool p1)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(type);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTipsButtonClick.(IZ)V", this, args);
        }

        static Delegate cb_getLayoutModel_Ljava_lang_String_;

        static Delegate GetGetLayoutModel_Ljava_lang_String_Handler()
        {
            if (cb_getLayoutModel_Ljava_lang_String_ == null)
                cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_GetLayoutModel_Ljava_lang_String_));
            return cb_getLayoutModel_Ljava_lang_String_;
        }

        /// <summary>
        /// The string handle is copied with GetString and left to Java; the managed LayoutModel is
        /// returned as a new local reference that Java takes over.
        /// </summary>
        static IntPtr n_GetLayoutModel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_who)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string who = JNIEnv.GetString(native_who, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(activity.GetLayoutModel(who));
        }

        /// <summary>
        /// The signature's return type names the LayoutModel class, so the Java method must return
        /// that class or one it derives from.
        /// </summary>
        [Register("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
        public virtual unsafe LayoutModel GetLayoutModel(string who)
        {
            IntPtr nativeWho = JNIEnv.NewString(who);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeWho);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, args);
                // The result wrapper owns the returned reference, while nativeWho, created here,
                // is still deleted in the finally block.
                return Java.Lang.Object.GetObject<LayoutModel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeWho);
            }
        }

        static Delegate cb_getRatio_Ljava_util_ArrayList_;

        static Delegate GetGetRatio_Ljava_util_ArrayList_Handler()
        {
            if (cb_getRatio_Ljava_util_ArrayList_ == null)
                cb_getRatio_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, float>(n_GetRatio_Ljava_util_ArrayList_));
            return cb_getRatio_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// The incoming ArrayList is wrapped as an IList of BookPageModel without taking over the
        /// reference, so the Java caller keeps ownership.
        /// </summary>
        static float n_GetRatio_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_bookPages)
        {
            var activity = Java.Lang.Object.GetObject<BookActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<BookPageModel> bookPages = JavaList<BookPageModel>.FromJniHandle(native_bookPages, JniHandleOwnership.DoNotTransfer);
            return activity.GetRatio(bookPages);
        }

        [Register("getRatio", "(Ljava/util/ArrayList;)F", "GetGetRatio_Ljava_util_ArrayList_Handler")]
        public virtual unsafe float GetRatio(IList<BookPageModel> bookPages)
        {
            // Converts the managed list into a java.util.ArrayList local reference, since the Java
            // parameter is declared as ArrayList; that reference is owned here and released in
            // finally.
            IntPtr nativeBookPages = JavaList<BookPageModel>.ToLocalJniHandle(bookPages);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeBookPages);
                // F is the JNI code for float; the value is returned as Java computed it, with no
                // managed check on the ratio.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getRatio.(Ljava/util/ArrayList;)F", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeBookPages);
            }
        }
    }
}
