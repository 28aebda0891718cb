/*
 * Lets managed code read and write the fields of a Java page object of class
 * com.valsato.app.models.books.BookPageModel, and lets Java call back into a managed subclass that
 * overrides them. Each property getter or setter calls the matching Java accessor through the
 * shared _members table, converting strings, lists and object references to and from JNI handles.
 * In the other direction, each accessor has a static cached delegate, a handler method that builds
 * it on first use, and an n_ method that finds the managed instance for a Java this pointer and
 * forwards to the virtual property. Local references made for arguments are deleted in finally
 * blocks, while returned references are handed to their wrappers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Books
{
    /// <summary>
    /// The Java name here must match the class the Java side defines; DoNotGenerateAcw set to true
    /// means that class is bound as it is rather than a new Java callable wrapper being emitted for
    /// this type.
    /// </summary>
    [global::Android.Runtime.Register("com/valsato/app/models/books/BookPageModel", DoNotGenerateAcw=true)]
    public class BookPageModel : global::Java.Lang.Object, global::Java.IO.ISerializable
    {

        /// <summary>
        /// Single lookup table for this class: it resolves the Java class and the method IDs named
        /// by the "name.signature" strings used below, and records BookPageModel as the managed
        /// peer type. Every property call goes through it, so its Java class name must stay the
        /// same as the one in Register.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/books/BookPageModel", typeof (BookPageModel));

        /// <summary>
        /// Raw JNI handle of the Java class, hiding the base class_ref so callers get this class
        /// rather than the base one.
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
        /// ThresholdClass and ThresholdType give the base Java.Lang.Object the class handle and
        /// managed type of this binding, the same values _members holds, so both paths agree on
        /// which class this is.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when wrapping a Java object that already exists, such as one
        /// returned from a getter or passed into an n_ callback; transfer says whether this wrapper
        /// takes over the given reference or only borrows it.
        /// </summary>
        protected BookPageModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds this constructor to the Java no-argument constructor, whose signature is ()V.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BookPageModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A subclass constructor or the runtime may already have attached a Java object;
            // returning here keeps a second Java instance from being created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Passing the runtime type rather than typeof(BookPageModel) lets a managed subclass
            // get an instance of its own Java peer class; null means no constructor arguments.
            var __return = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The new object arrives as a local reference; TransferLocalRef makes this wrapper
            // take ownership of it.
            SetHandle (__return.Handle, JniHandleOwnership.TransferLocalRef);
            // Must follow SetHandle, since it completes construction on the handle just attached.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to getBookId; stays null until the handler is first asked
        /// for it.
        /// </summary>
        static Delegate cb_getBookId;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the BookId getter, so it is found by name rather than
        /// called from this code; it builds the delegate once and returns the cached one after
        /// that.
        /// </summary>
        static Delegate GetGetBookIdHandler ()
        {
            // Wraps n_GetBookId so it can be used as the native callback for getBookId.
            if (cb_getBookId == null)
                cb_getBookId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBookId);
            return cb_getBookId;
        }

        /// <summary>
        /// Entry point when Java calls getBookId: jnienv is the calling thread's JNI environment
        /// and native__this the Java object the call was made on.
        /// </summary>
        static IntPtr n_GetBookId (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the Java caller and must not be
            // released here.
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local Java string holding the managed value, which Java receives as
            // the method result.
            return JNIEnv.NewString (__this.BookId);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to setBookId(String).
        /// </summary>
        static Delegate cb_setBookId_Ljava_lang_String_;
#pragma warning restore 0169


#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the BookId setter's Register attribute; built lazily like the
        /// getter's handler.
        /// </summary>
        static Delegate GetSetBookId_Ljava_lang_String_Handler ()
        {
            if (cb_setBookId_Ljava_lang_String_ == null)
                cb_setBookId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookId_Ljava_lang_String_);
            return cb_setBookId_Ljava_lang_String_;
        }

        /// <summary>
        /// native_p0 is the Java string argument; it is read with DoNotTransfer since the caller
        /// still owns it.
        /// </summary>
        static void n_SetBookId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property lets a managed override of BookId run.
            __this.BookId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Both accessors dispatch virtually on the Java side, so a Java subclass's override of
        /// getBookId or setBookId takes effect.
        /// </summary>
        public virtual unsafe string BookId {
            [Register ("getBookId", "()Ljava/lang/String;", "GetGetBookIdHandler")]
            get {
                // The key joins the Java method name and its JNI signature:
                // "getBookId.()Ljava/lang/String;" names a method with no arguments returning
                // java.lang.String, and null passes no arguments.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookId.()Ljava/lang/String;", this, null);
                // TransferLocalRef hands the returned local reference over, so it is released once
                // the managed string is made.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setBookId", "(Ljava/lang/String;)V", "GetSetBookId_Ljava_lang_String_Handler")]
            set {
                // A new local Java string is created to carry the value into the call.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One argument slot on the stack, matching the single parameter of setBookId.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setBookId.(Ljava/lang/String;)V", this, __args);
                } finally {
                    // Runs even if the Java call throws, so the local string reference made above
                    // is always freed and repeated sets don't build up local references.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getBookLayoutPhotosResource.
        /// </summary>
        static Delegate cb_getBookLayoutPhotosResource;
#pragma warning disable 0169
        static Delegate GetGetBookLayoutPhotosResourceHandler ()
        {
            if (cb_getBookLayoutPhotosResource == null)
                cb_getBookLayoutPhotosResource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBookLayoutPhotosResource);
            return cb_getBookLayoutPhotosResource;
        }

        /// <summary>
        /// Same flow as n_GetBookId, except the managed list is turned into a local Java list
        /// handle to satisfy the ArrayList return type.
        /// </summary>
        static IntPtr n_GetBookLayoutPhotosResource (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.ToLocalJniHandle (__this.BookLayoutPhotosResource);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setBookLayoutPhotosResource_Ljava_util_ArrayList_;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetBookLayoutPhotosResource_Ljava_util_ArrayList_Handler ()
        {
            if (cb_setBookLayoutPhotosResource_Ljava_util_ArrayList_ == null)
                cb_setBookLayoutPhotosResource_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookLayoutPhotosResource_Ljava_util_ArrayList_);
            return cb_setBookLayoutPhotosResource_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// The Java ArrayList argument is wrapped as a managed IList without taking ownership, then
        /// assigned through the virtual property.
        /// </summary>
        static void n_SetBookLayoutPhotosResource_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.BookLayoutPhotosResource = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java declares these accessors with java.util.ArrayList, seen here as an IList of
        /// BookLayoutPhotosModel; assign through the setter to replace the list on the Java side.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> BookLayoutPhotosResource {
            [Register ("getBookLayoutPhotosResource", "()Ljava/util/ArrayList;", "GetGetBookLayoutPhotosResourceHandler")]
            get {
                // "()Ljava/util/ArrayList;" means no arguments and an ArrayList result.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutPhotosResource.()Ljava/util/ArrayList;", this, null);
                // TransferLocalRef hands the returned reference to the list wrapper.
                return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setBookLayoutPhotosResource", "(Ljava/util/ArrayList;)V", "GetSetBookLayoutPhotosResource_Ljava_util_ArrayList_Handler")]
            set {
                // Converts the managed list into a local Java list reference for the call; the
                // finally block below releases it.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.ToLocalJniHandle (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setBookLayoutPhotosResource.(Ljava/util/ArrayList;)V", this, __args);
                } finally {
                    // Frees the list reference even when setBookLayoutPhotosResource throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getBookLayoutTextsResource.
        /// </summary>
        static Delegate cb_getBookLayoutTextsResource;
#pragma warning disable 0169
        static Delegate GetGetBookLayoutTextsResourceHandler ()
        {
            if (cb_getBookLayoutTextsResource == null)
                cb_getBookLayoutTextsResource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBookLayoutTextsResource);
            return cb_getBookLayoutTextsResource;
        }

        /// <summary>
        /// Mirrors the photos getter, converting the managed list of BookLayoutTextsModel into a
        /// local Java list handle for the return value.
        /// </summary>
        static IntPtr n_GetBookLayoutTextsResource (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.ToLocalJniHandle (__this.BookLayoutTextsResource);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setBookLayoutTextsResource_Ljava_util_ArrayList_;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetBookLayoutTextsResource_Ljava_util_ArrayList_Handler ()
        {
            if (cb_setBookLayoutTextsResource_Ljava_util_ArrayList_ == null)
                cb_setBookLayoutTextsResource_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookLayoutTextsResource_Ljava_util_ArrayList_);
            return cb_setBookLayoutTextsResource_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Wraps the borrowed ArrayList argument as an IList of BookLayoutTextsModel and assigns it
        /// through the virtual property.
        /// </summary>
        static void n_SetBookLayoutTextsResource_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.BookLayoutTextsResource = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same list handling as BookLayoutPhotosResource, but for BookLayoutTextsModel elements.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> BookLayoutTextsResource {
            [Register ("getBookLayoutTextsResource", "()Ljava/util/ArrayList;", "GetGetBookLayoutTextsResourceHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutTextsResource.()Ljava/util/ArrayList;", this, null);
                // The returned reference is handed to the new list wrapper.
                return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setBookLayoutTextsResource", "(Ljava/util/ArrayList;)V", "GetSetBookLayoutTextsResource_Ljava_util_ArrayList_Handler")]
            set {
                // Local list reference for the argument, released in finally whatever the call
                // does.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.ToLocalJniHandle (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setBookLayoutTextsResource.(Ljava/util/ArrayList;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getId.
        /// </summary>
        static Delegate cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
            return cb_getId;
        }

        /// <summary>
        /// Returns the managed Id as a new local Java string for the calling Java code.
        /// </summary>
        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Id);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setId_Ljava_lang_String_;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetId_Ljava_lang_String_Handler ()
        {
            if (cb_setId_Ljava_lang_String_ == null)
                cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetId_Ljava_lang_String_);
            return cb_setId_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the borrowed Java string and forwards it to the virtual Id setter.
        /// </summary>
        static void n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Id = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// String property kept on the Java object; each get makes a fresh managed string from the
        /// Java value.
        /// </summary>
        public virtual unsafe string Id {
            [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
            get {
                // "getId.()Ljava/lang/String;": no arguments, returns java.lang.String.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")]
            set {
                // Local Java string for the argument, always deleted in finally.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setId.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getLayoutId.
        /// </summary>
        static Delegate cb_getLayoutId;
#pragma warning disable 0169
        static Delegate GetGetLayoutIdHandler ()
        {
            if (cb_getLayoutId == null)
                cb_getLayoutId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutId);
            return cb_getLayoutId;
        }

        /// <summary>
        /// Returns the managed LayoutId as a new local Java string.
        /// </summary>
        static IntPtr n_GetLayoutId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.LayoutId);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setLayoutId_Ljava_lang_String_;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetLayoutId_Ljava_lang_String_Handler ()
        {
            if (cb_setLayoutId_Ljava_lang_String_ == null)
                cb_setLayoutId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLayoutId_Ljava_lang_String_);
            return cb_setLayoutId_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the borrowed Java string argument and forwards it to the virtual LayoutId setter.
        /// </summary>
        static void n_SetLayoutId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LayoutId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read and written through Java's getLayoutId and setLayoutId, with the same string
        /// conversion as BookId.
        /// </summary>
        public virtual unsafe string LayoutId {
            [Register ("getLayoutId", "()Ljava/lang/String;", "GetGetLayoutIdHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setLayoutId", "(Ljava/lang/String;)V", "GetSetLayoutId_Ljava_lang_String_Handler")]
            set {
                // New local reference, freed in the finally block below even if setLayoutId
                // throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLayoutId.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getPageNo; its delegate type returns int, not a
        /// handle.
        /// </summary>
        static Delegate cb_getPageNo;
#pragma warning disable 0169
        static Delegate GetGetPageNoHandler ()
        {
            if (cb_getPageNo == null)
                cb_getPageNo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageNo);
            return cb_getPageNo;
        }

        /// <summary>
        /// Ints cross JNI as plain values, so there is nothing to convert and no reference to free.
        /// </summary>
        static int n_GetPageNo (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PageNo;
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setPageNo_I;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetPageNo_IHandler ()
        {
            if (cb_setPageNo_I == null)
                cb_setPageNo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPageNo_I);
            return cb_setPageNo_I;
        }

        /// <summary>
        /// p0 arrives as a plain int and is forwarded to the virtual PageNo setter unchanged.
        /// </summary>
        static void n_SetPageNo_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PageNo = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passed through as a raw int with no range checks on either side.
        /// </summary>
        public virtual unsafe int PageNo {
            [Register ("getPageNo", "()I", "GetGetPageNoHandler")]
            get {
                // "getPageNo.()I" means no arguments and an int result.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageNo.()I", this, null);
            }

            [Register ("setPageNo", "(I)V", "GetSetPageNo_IHandler")]
            set {
                // No try/finally here, since an int argument creates no local reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageNo.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getText_view_model_added_text_page.
        /// </summary>
        static Delegate cb_getText_view_model_added_text_page;
#pragma warning disable 0169
        static Delegate GetGetText_view_model_added_text_pageHandler ()
        {
            if (cb_getText_view_model_added_text_page == null)
                cb_getText_view_model_added_text_page = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText_view_model_added_text_page);
            return cb_getText_view_model_added_text_page;
        }

        static IntPtr n_GetText_view_model_added_text_page (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Produces a new local reference to the Java object behind the managed value, returned
            // to the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Text_view_model_added_text_page);
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Handler ()
        {
            if (cb_setText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_ == null)
                cb_setText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_);
            return cb_setText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_;
        }

        /// <summary>
        /// Handles Java calls to setText_view_model_added_text_page with one BookLayoutTextsModel
        /// argument.
        /// </summary>
        static void n_SetText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed wrapper for the Java argument without taking ownership
            // of its reference.
            global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Text_view_model_added_text_page = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Object property of type BookLayoutTextsModel, passed to Java as the existing peer
        /// object.
        /// </summary>
        public virtual unsafe global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel Text_view_model_added_text_page {
            [Register ("getText_view_model_added_text_page", "()Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;", "GetGetText_view_model_added_text_pageHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getText_view_model_added_text_page.()Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;", this, null);
                // The returned reference is wrapped as a BookLayoutTextsModel with ownership
                // handed over.
                return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setText_view_model_added_text_page", "(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;)V", "GetSetText_view_model_added_text_page_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the peer's own handle directly, and a null value becomes IntPtr.Zero,
                // which Java sees as null; no new reference is made, so nothing is freed
                // afterwards.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setText_view_model_added_text_page.(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;)V", this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getType.
        /// </summary>
        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler ()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Named n_GetType and static with two pointer arguments, so it does not clash with the
        /// instance method Object.GetType.
        /// </summary>
        static int n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Type;
        }
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate cb_setType_I;
#pragma warning restore 0169


#pragma warning disable 0169
        static Delegate GetSetType_IHandler ()
        {
            if (cb_setType_I == null)
                cb_setType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetType_I);
            return cb_setType_I;
        }

        /// <summary>
        /// Forwards the Java int argument to the virtual Type setter.
        /// </summary>
        static void n_SetType_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Valsato.App.Models.Books.BookPageModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookPageModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Type = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// A plain int read and written through Java's getType and setType, with no checks on its
        /// value.
        /// </summary>
        public virtual unsafe int Type {
            [Register ("getType", "()I", "GetGetTypeHandler")]
            get {
                // "getType.()I": no arguments, returns int.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
            }

            [Register ("setType", "(I)V", "GetSetType_IHandler")]
            set {
                // A single int argument, so no local reference is created and no cleanup is
                // needed.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setType.(I)V", this, __args);
            }
        }
    }
}
