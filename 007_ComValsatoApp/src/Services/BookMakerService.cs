/*
 * Wraps a Java book-making service class so .NET code can call it through JNI. Each public method
 * packs its managed arguments into a JniArgumentValue array and calls the Java method of the same
 * name through the shared static _members table. It then converts the result back to a managed
 * value and frees the local references it created. For the reverse direction, each method also has
 * a static n_ callback and a cached-delegate getter named in its Register attribute, so a managed
 * subclass that overrides the method receives the calls Java makes to it. The nested
 * PhotosSortMaxFaces comparator follows the same pattern with its own peer table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Services
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.services']/class[@name='BookMakerService']"
	[global::Android.Runtime.Register ("com/valsato/app/services/BookMakerService", DoNotGenerateAcw=true)]
	public class BookMakerService : global::Java.Lang.Object, global::Com.Valsato.App.HelperClass.ViewTOScreenshot.IOnSaveResultListener {
		/// <summary>
		/// JNI class handle of the Java peer class, read from _members; it is internal, so other
		/// types in this assembly can use it in raw JNI calls without looking the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static table rather than a per-instance one, so the base Java.Lang.Object
		/// machinery resolves fields and methods against this exact Java class and not a base
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark BookMakerService as the binding's own type. When
		/// the runtime type of this is a managed subclass, the InvokeVirtual calls below fall back
		/// to calling the Java implementation nonvirtually, so an override that calls its base
		/// method reaches Java instead of looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both must describe the same class, which is why
		/// both read from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when a Java instance reaches managed code and no managed peer exists
		/// yet; transfer says whether this wrapper takes over the passed reference or leaves it
		/// with the caller.
		/// </summary>
		protected BookMakerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the Java constructor that takes one android.app.Activity; the empty connector
		/// means no managed override hook exists for it.
		/// </summary>
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe BookMakerService (global::Android.App.Activity p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created a managed subclass first and the
			// runtime attached this peer before running this body; building a second Java object
			// here would leave the first without a managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor descriptor: one Activity argument, void return. It must match the
			// Java constructor exactly, or the lookup in StartCreateInstance fails.
			const string __id = "(Landroid/app/Activity;)V";
			// One slot per argument in the descriptor, allocated on the stack so no managed array
			// or pinning is needed; the pointer is only valid during this call, which is why the
			// constructor is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Activity becomes a Java null (IntPtr.Zero) instead of a read of Handle on a
			// null object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The runtime type is passed on purpose: for a managed subclass it selects that
			// subclass's own Java wrapper class rather than the plain Java class, so Java-side
			// calls reach managed overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// SetHandle must come before FinishCreateInstance. It binds this managed object to the
			// new Java object and takes ownership of the returned local reference, so any callback
			// raised while the Java constructor runs can find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with __args on the object already bound to this peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for addPhotointoBookLayoutPhotostable; it stays null
		/// until the handler getter first runs and is then reused for each later registration.
		/// </summary>
		static Delegate cb_addPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named as the connector in the Register attribute below, and the runtime
		/// looks it up by that name when it registers native methods for a managed subclass, so
		/// renaming it breaks overriding. JNINativeWrapper.CreateDelegate wraps the n_ method so
		/// that managed exceptions are passed on to Java instead of unwinding through native
		/// frames.
		/// </summary>
		static Delegate GetAddPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_Handler ()
		{
			// The Func shape mirrors the JNI call: JNIEnv pointer, Java this, two object
			// references, and a bool matching the Z return in the descriptor.
			if (cb_addPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_ == null)
				cb_addPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_AddPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_);
			return cb_addPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_;
		}

		/// <summary>
		/// Entry point when Java calls addPhotointoBookLayoutPhotostable on an object whose runtime
		/// class is a managed subclass. Every incoming reference belongs to the Java caller's
		/// frame, so each is read with DoNotTransfer and none is freed here.
		/// </summary>
		static bool n_AddPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// GetObject returns the managed peer already bound to the Java this, so the virtual
			// call below dispatches to the subclass override.
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The bool goes straight back as the JNI boolean result; no reference needs creating
			// for a primitive.
			bool __ret = __this.AddPhotointoBookLayoutPhotostable (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor reads as String, then BookTrayPhotosModel, returning boolean (Z). The
		/// values in __args must follow that order, and the same name-plus-descriptor pair forms
		/// the lookup key in the invoke call.
		/// </summary>
		[Register ("addPhotointoBookLayoutPhotostable", "(Ljava/lang/String;Lcom/valsato/app/models/bookTrayPhotos/BookTrayPhotosModel;)Z", "GetAddPhotointoBookLayoutPhotostable_Ljava_lang_String_Lcom_valsato_app_models_bookTrayPhotos_BookTrayPhotosModel_Handler")]
		public virtual unsafe bool AddPhotointoBookLayoutPhotostable (string p0, global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel p1)
		{
			// NewString creates a Java string as a local reference owned by this method, which is
			// why the finally block deletes it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The model is passed by its existing peer handle; no new reference is created, so
				// nothing is freed for it afterwards.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key is the Java name, a dot, and the descriptor; _members resolves the JNI
				// method ID from it and caches it for later calls.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("addPhotointoBookLayoutPhotostable.(Ljava/lang/String;Lcom/valsato/app/models/bookTrayPhotos/BookTrayPhotosModel;)Z", this, __args);
			} finally {
				// Runs even when the Java method throws, so repeated failing calls do not pile up
				// entries in the thread's limited JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Java-to-managed delegate for compressImage, filled on first use by the getter below.
		/// </summary>
		static Delegate cb_compressImage_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for compressImage. The Action shape has JNIEnv, this and two string
		/// references, with no return value, matching the V in the descriptor.
		/// </summary>
		static Delegate GetCompressImage_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_compressImage_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_compressImage_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CompressImage_Ljava_lang_String_Ljava_lang_String_);
			return cb_compressImage_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are read into managed strings without taking ownership, then the
		/// possibly overridden CompressImage runs.
		/// </summary>
		static void n_CompressImage_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CompressImage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/lang/String;Ljava/lang/String;)V: two strings in, void out.
		/// </summary>
		[Register ("compressImage", "(Ljava/lang/String;Ljava/lang/String;)V", "GetCompressImage_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void CompressImage (string p0, string p1)
		{
			// Both strings become local references before the try; the finally block releases both
			// after the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A void call, so no result conversion or reference transfer follows.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("compressImage.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for createAutoBook, which has no arguments.
		/// </summary>
		static Delegate cb_createAutoBook;
#pragma warning disable 0169
		/// <summary>
		/// Connector for createAutoBook; the Action carries only the JNIEnv pointer and the Java
		/// this, since the descriptor ()V lists no parameters.
		/// </summary>
		static Delegate GetCreateAutoBookHandler ()
		{
			if (cb_createAutoBook == null)
				cb_createAutoBook = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateAutoBook);
			return cb_createAutoBook;
		}

		/// <summary>
		/// Java-side calls to createAutoBook enter here and are forwarded to the managed override
		/// on the existing peer.
		/// </summary>
		static void n_CreateAutoBook (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateAutoBook ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds createAutoBook with descriptor ()V: no arguments, void return.
		/// </summary>
		[Register ("createAutoBook", "()V", "GetCreateAutoBookHandler")]
		public virtual unsafe void CreateAutoBook ()
		{
			// Passing null for the argument pointer is valid because the descriptor lists no
			// parameters; with no local references created, no try/finally is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("createAutoBook.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for createBook, the one method here that takes a list, an int, a string
		/// and a model and returns a string.
		/// </summary>
		static Delegate cb_createBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape follows the descriptor slot by slot: list reference, raw int (I), string
		/// reference, BooksModel reference, and an IntPtr result for the returned java.lang.String.
		/// </summary>
		static Delegate GetCreateBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_Handler ()
		{
			if (cb_createBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_ == null)
				cb_createBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_CreateBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_);
			return cb_createBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_;
		}

		/// <summary>
		/// Callback for createBook. The incoming java.util.ArrayList is exposed as
		/// IList&lt;PhotoModel&gt; through JavaList without taking ownership, and the int arrives
		/// as a plain value with no conversion.
		/// </summary>
		static IntPtr n_CreateBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Books.BooksModel p3 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BooksModel> (native_p3, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.CreateBook (p0, p1, p2, p3);
			// NewString creates a local reference that JNI hands back to the Java caller as the
			// method result, so it is not deleted here.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor
		/// (Ljava/util/ArrayList;ILjava/lang/String;Lcom/.../BooksModel;)Ljava/lang/String;:
		/// ArrayList, int, String, BooksModel in, String out.
		/// </summary>
		[Register ("createBook", "(Ljava/util/ArrayList;ILjava/lang/String;Lcom/valsato/app/models/books/BooksModel;)Ljava/lang/String;", "GetCreateBook_Ljava_util_ArrayList_ILjava_lang_String_Lcom_valsato_app_models_books_BooksModel_Handler")]
		public virtual unsafe string CreateBook (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0, int p1, string p2, global::Com.Valsato.App.Models.Books.BooksModel p3)
		{
			// ToLocalJniHandle yields a local reference to a Java list for p0; this method owns it
			// and releases it in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// The int goes in as a JNI primitive; only the list and string slots hold
				// references.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("createBook.(Ljava/util/ArrayList;ILjava/lang/String;Lcom/valsato/app/models/books/BooksModel;)Ljava/lang/String;", this, __args);
				// With TransferLocalRef, GetString reads the returned Java string and also
				// releases its local reference, so no extra DeleteLocalRef is listed for the
				// result.
				return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The results have already been read, so deleting the argument references here
				// cannot affect the returned string.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for getBookData.
		/// </summary>
		static Delegate cb_getBookData_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getBookData: one string argument in, one object reference (the ArrayList)
		/// out.
		/// </summary>
		static Delegate GetGetBookData_Ljava_lang_String_Handler ()
		{
			if (cb_getBookData_Ljava_lang_String_ == null)
				cb_getBookData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookData_Ljava_lang_String_);
			return cb_getBookData_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for getBookData. The managed IList result is turned back into a local Java list
		/// reference, which JNI returns to the caller.
		/// </summary>
		static IntPtr n_GetBookData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure> __ret = __this.GetBookData (p0);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/lang/String;)Ljava/util/ArrayList;: the Java side declares a concrete
		/// ArrayList return, exposed here as IList&lt;BookStructure&gt;.
		/// </summary>
		[Register ("getBookData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure> GetBookData (string p0)
		{
			// The local string reference lives only for this call and is freed in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef hands the returned list reference to the JavaList wrapper,
				// which then owns and releases it; deleting it here as well would free it twice.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for getLayoutModel.
		/// </summary>
		static Delegate cb_getLayoutModel_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getLayoutModel: one string in, a LayoutModel object reference out.
		/// </summary>
		static Delegate GetGetLayoutModel_Ljava_lang_String_Handler ()
		{
			if (cb_getLayoutModel_Ljava_lang_String_ == null)
				cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
			return cb_getLayoutModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for getLayoutModel; the managed result goes back to Java through a new local
		/// reference from JNIEnv.ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.PhotoLayout.LayoutModel __ret = __this.GetLayoutModel (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/lang/String;)Lcom/.../LayoutModel;: string in, LayoutModel out.
		/// </summary>
		[Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel GetLayoutModel (string p0)
		{
			// The string reference is created before the try, so the finally block only runs once
			// it exists.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, __args);
				// GetObject with TransferLocalRef yields the managed peer for the returned Java
				// object and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for getManualAutoBookData, whose only argument is a boolean (Z).
		/// </summary>
		static Delegate cb_getManualAutoBookData_Z;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape takes the boolean as a managed bool, not a reference, and returns the
		/// list reference.
		/// </summary>
		static Delegate GetGetManualAutoBookData_ZHandler ()
		{
			if (cb_getManualAutoBookData_Z == null)
				cb_getManualAutoBookData_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetManualAutoBookData_Z);
			return cb_getManualAutoBookData_Z;
		}

		/// <summary>
		/// Callback for getManualAutoBookData. The bool arrives by value and the managed IList
		/// result goes back as a local Java list reference.
		/// </summary>
		static IntPtr n_GetManualAutoBookData_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure> __ret = __this.GetManualAutoBookData (p0);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Z)Ljava/util/ArrayList;: boolean in, ArrayList out.
		/// </summary>
		[Register ("getManualAutoBookData", "(Z)Ljava/util/ArrayList;", "GetGetManualAutoBookData_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookStructure> GetManualAutoBookData (bool p0)
		{
			// Unlike the other methods, nothing here creates a local reference for an argument, so
			// there is no try/finally; only the returned list reference exists, and the wrapper
			// below takes it over.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getManualAutoBookData.(Z)Ljava/util/ArrayList;", this, __args);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookStructure>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for onSaveResult, the method through which this class fulfils the
		/// save-result listener interface it implements.
		/// </summary>
		static Delegate cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Action shape is JNIEnv, this, bool, then three references for String, Object and
		/// String, matching the four parameters of onSaveResult.
		/// </summary>
		static Delegate GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler ()
		{
			if (cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ == null)
				cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_);
			return cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback raised when Java code holding this object as a save-result listener calls
		/// onSaveResult. p2 is fetched as a plain Java.Lang.Object because the descriptor declares
		/// java.lang.Object.
		/// </summary>
		static void n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnSaveResult (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V reads slot by slot
		/// as boolean, String, Object, String, returning void; the four __args entries below follow
		/// that order.
		/// </summary>
		[Register ("onSaveResult", "(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler")]
		public virtual unsafe void OnSaveResult (bool p0, string p1, global::Java.Lang.Object p2, string p3)
		{
			// Only the two strings get new local references; the bool is a primitive and p2 is
			// passed by its existing handle.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The bool fills the Z slot directly.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null p2 is sent as a Java null instead of reading Handle on a null object.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSaveResult.(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases exactly the two references created above; p2's handle is not owned by
				// this call, so it is left alone.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Binds the nested Java class BookMakerService$PhotosSortMaxFaces, a java.util.Comparator
		/// over photos. Only the handle constructor is present, so managed code obtains instances
		/// only by wrapping objects created on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/services/BookMakerService$PhotosSortMaxFaces", DoNotGenerateAcw=true)]
		public class PhotosSortMaxFaces : global::Java.Lang.Object, global::Java.Util.IComparator {
			/// <summary>
			/// new hides the outer class's class_ref, which the nested class would otherwise
			/// inherit by name, so this returns the nested Java class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base machinery at the nested class's own table, not at the outer class's
			/// _members.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same threshold role as in the outer class: when the runtime type is a managed
			/// subclass, calls go nonvirtually to the Java implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java comparator; transfer decides who owns
			/// javaReference.
			/// </summary>
			protected PhotosSortMaxFaces (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for the typed compare(PhotoModel, PhotoModel) overload.
			/// </summary>
			static Delegate cb_compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_;
#pragma warning disable 0169
			static Delegate GetCompare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_Handler ()
			{
				if (cb_compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_ == null)
					cb_compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_);
				return cb_compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_;
			}

			/// <summary>
			/// Callback for the typed compare. Both photos are looked up as existing managed peers
			/// without taking ownership, and the int result is returned unchanged.
			/// </summary>
			static int n_Compare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Valsato.App.Services.BookMakerService.PhotosSortMaxFaces __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService.PhotosSortMaxFaces> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Valsato.App.Models.Photos.PhotoModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Valsato.App.Models.Photos.PhotoModel p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (native_p1, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.Compare (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Typed compare. Following the Comparator contract, a negative result orders p0 before
			/// p1, zero treats them as equal and a positive result orders p0 after p1; for example,
			/// a result of -1 puts p0 first when Java sorts with this comparator.
			/// </summary>
			[Register ("compare", "(Lcom/valsato/app/models/photos/PhotoModel;Lcom/valsato/app/models/photos/PhotoModel;)I", "GetCompare_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photos_PhotoModel_Handler")]
			public virtual unsafe int Compare (global::Com.Valsato.App.Models.Photos.PhotoModel p0, global::Com.Valsato.App.Models.Photos.PhotoModel p1)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null photos are sent to Java as null references; how they compare is decided by
				// the Java implementation.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("compare.(Lcom/valsato/app/models/photos/PhotoModel;Lcom/valsato/app/models/photos/PhotoModel;)I", this, __args);
			}

			/// <summary>
			/// Delegate cache for the Object overload, the form that java.util.Comparator itself
			/// declares.
			/// </summary>
			static Delegate cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for compare(Object, Object); the Func shape is identical to the typed one,
			/// and only the descriptor string tells the two apart.
			/// </summary>
			static Delegate GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				if (cb_compare_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_compare_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Compare_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Callback for the Object overload; the arguments are wrapped as plain
			/// Java.Lang.Object because the descriptor declares java.lang.Object.
			/// </summary>
			static int n_Compare_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Valsato.App.Services.BookMakerService.PhotosSortMaxFaces __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService.PhotosSortMaxFaces> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.Compare (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Binds compare(Object, Object) from java.util.Comparator. Both overloads share the
			/// Java name compare, so each keeps its own descriptor and connector to stay distinct
			/// during registration and lookup.
			/// </summary>
			[Register ("compare", "(Ljava/lang/Object;Ljava/lang/Object;)I", "GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler")]
			public virtual unsafe int Compare (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key differs from the typed overload only in its descriptor, which is what
				// selects this overload over the typed one.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("compare.(Ljava/lang/Object;Ljava/lang/Object;)I", this, __args);
			}

			/// <summary>
			/// Peer table for the nested class, keyed by its JNI name with a $ separating the outer
			/// and inner class; every member of PhotosSortMaxFaces reads from it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/services/BookMakerService$PhotosSortMaxFaces", typeof (PhotosSortMaxFaces));
		}
		/// <summary>
		/// Delegate cache for recommendedPhotosForAutoBookMakerService.
		/// </summary>
		static Delegate cb_recommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector: a list reference and a raw int in, a list reference out, matching
		/// (Ljava/util/ArrayList;I)Ljava/util/ArrayList;.
		/// </summary>
		static Delegate GetRecommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_IHandler ()
		{
			if (cb_recommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I == null)
				cb_recommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RecommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I);
			return cb_recommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I;
		}

		/// <summary>
		/// Callback. The incoming list is exposed as IList&lt;PhotoModel&gt; without taking
		/// ownership, the int is passed on as it is, and the result is converted to a new local
		/// list reference for Java.
		/// </summary>
		static IntPtr n_RecommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> __ret = __this.RecommendedPhotosForAutoBookMakerService (p0, p1);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/ArrayList;I)Ljava/util/ArrayList;: a photo list and an int in, a
		/// photo list out.
		/// </summary>
		[Register ("recommendedPhotosForAutoBookMakerService", "(Ljava/util/ArrayList;I)Ljava/util/ArrayList;", "GetRecommendedPhotosForAutoBookMakerService_Ljava_util_ArrayList_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> RecommendedPhotosForAutoBookMakerService (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0, int p1)
		{
			// Local reference to a Java list for p0, owned here and released in finally after the
			// call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("recommendedPhotosForAutoBookMakerService.(Ljava/util/ArrayList;I)Ljava/util/ArrayList;", this, __args);
				// The returned list reference is handed to the JavaList wrapper, which releases it
				// later; it is not deleted here.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for removeDuplicate.
		/// </summary>
		static Delegate cb_removeDuplicate_Ljava_util_ArrayList_;
#pragma warning disable 0169
		/// <summary>
		/// Connector: one list reference in, one list reference out.
		/// </summary>
		static Delegate GetRemoveDuplicate_Ljava_util_ArrayList_Handler ()
		{
			if (cb_removeDuplicate_Ljava_util_ArrayList_ == null)
				cb_removeDuplicate_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveDuplicate_Ljava_util_ArrayList_);
			return cb_removeDuplicate_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Callback for removeDuplicate; input and output both travel as Java ArrayList references,
		/// wrapped as IList&lt;PhotoModel&gt; on the managed side.
		/// </summary>
		static IntPtr n_RemoveDuplicate_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> __ret = __this.RemoveDuplicate (p0);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/ArrayList;)Ljava/util/ArrayList;: one photo list in, one photo
		/// list out.
		/// </summary>
		[Register ("removeDuplicate", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;", "GetRemoveDuplicate_Ljava_util_ArrayList_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> RemoveDuplicate (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0)
		{
			// p0 becomes a local Java list reference for the duration of the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeDuplicate.(Ljava/util/ArrayList;)Ljava/util/ArrayList;", this, __args);
				// The result is a separate Java reference from the one passed in; the wrapper
				// takes ownership of it.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setDataInBookLayoutPhotosTable.
		/// </summary>
		static Delegate cb_setDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector: string, PhotoModel and PhotoBoxModel references, a raw int, and an object
		/// reference returned for BookLayoutPhotosModel.
		/// </summary>
		static Delegate GetSetDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_IHandler ()
		{
			if (cb_setDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I == null)
				cb_setDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I);
			return cb_setDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I;
		}

		/// <summary>
		/// Callback for setDataInBookLayoutPhotosTable. The three references are read without
		/// ownership, the int passes as it is, and the returned model goes back through a new local
		/// reference.
		/// </summary>
		static IntPtr n_SetDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Photos.PhotoModel p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel p2 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel __ret = __this.SetDataInBookLayoutPhotosTable (p0, p1, p2, p3);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (String, PhotoModel, PhotoBoxModel, int) returning BookLayoutPhotosModel; the
		/// __args order below must stay in that sequence.
		/// </summary>
		[Register ("setDataInBookLayoutPhotosTable", "(Ljava/lang/String;Lcom/valsato/app/models/photos/PhotoModel;Lcom/valsato/app/models/photoLayout/PhotoBoxModel;I)Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", "GetSetDataInBookLayoutPhotosTable_Ljava_lang_String_Lcom_valsato_app_models_photos_PhotoModel_Lcom_valsato_app_models_photoLayout_PhotoBoxModel_IHandler")]
		public virtual unsafe global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel SetDataInBookLayoutPhotosTable (string p0, global::Com.Valsato.App.Models.Photos.PhotoModel p1, global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel p2, int p3)
		{
			// Only the string gets a new local reference; the two models travel as existing
			// handles and the int as a primitive.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDataInBookLayoutPhotosTable.(Ljava/lang/String;Lcom/valsato/app/models/photos/PhotoModel;Lcom/valsato/app/models/photoLayout/PhotoBoxModel;I)Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", this, __args);
				// The returned model's local reference is taken over by its managed peer through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setDataInBookLayoutTable.
		/// </summary>
		static Delegate cb_setDataInBookLayoutTable_Ljava_util_ArrayList_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector: a list reference and an int, no return value.
		/// </summary>
		static Delegate GetSetDataInBookLayoutTable_Ljava_util_ArrayList_IHandler ()
		{
			if (cb_setDataInBookLayoutTable_Ljava_util_ArrayList_I == null)
				cb_setDataInBookLayoutTable_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetDataInBookLayoutTable_Ljava_util_ArrayList_I);
			return cb_setDataInBookLayoutTable_Ljava_util_ArrayList_I;
		}

		/// <summary>
		/// Callback for setDataInBookLayoutTable; it wraps the incoming ArrayList without taking
		/// ownership and forwards it with the int to the managed method.
		/// </summary>
		static void n_SetDataInBookLayoutTable_Ljava_util_ArrayList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDataInBookLayoutTable (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/ArrayList;I)V: a photo list and an int in, void out.
		/// </summary>
		[Register ("setDataInBookLayoutTable", "(Ljava/util/ArrayList;I)V", "GetSetDataInBookLayoutTable_Ljava_util_ArrayList_IHandler")]
		public virtual unsafe void SetDataInBookLayoutTable (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> p0, int p1)
		{
			// Local Java list reference for p0, released in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataInBookLayoutTable.(Ljava/util/ArrayList;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setDataInBookLayoutTextTable.
		/// </summary>
		static Delegate cb_setDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector: string and TextBoxModel references and an int, no return value.
		/// </summary>
		static Delegate GetSetDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_IHandler ()
		{
			if (cb_setDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I == null)
				cb_setDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_SetDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I);
			return cb_setDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I;
		}

		/// <summary>
		/// Callback for setDataInBookLayoutTextTable; the string and model are read without
		/// ownership before the managed method runs.
		/// </summary>
		static void n_SetDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetDataInBookLayoutTextTable (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/lang/String;Lcom/.../TextBoxModel;I)V: string, text-box model and int
		/// in, void out.
		/// </summary>
		[Register ("setDataInBookLayoutTextTable", "(Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;I)V", "GetSetDataInBookLayoutTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_IHandler")]
		public virtual unsafe void SetDataInBookLayoutTextTable (string p0, global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel p1, int p2)
		{
			// The string reference is the only one this call owns.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataInBookLayoutTextTable.(Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;I)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for shufflePageLayout.
		/// </summary>
		static Delegate cb_shufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
#pragma warning disable 0169
		/// <summary>
		/// Connector: LayoutModel, two strings and BookLayoutPhotosModel as four references, with a
		/// bool matching the Z return.
		/// </summary>
		static Delegate GetShufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler ()
		{
			if (cb_shufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ == null)
				cb_shufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ShufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_);
			return cb_shufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		}

		/// <summary>
		/// Callback for shufflePageLayout. All four references are read without ownership, and the
		/// bool result goes back to Java as it is.
		/// </summary>
		static bool n_ShufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.PhotoLayout.LayoutModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel p3 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p3, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShufflePageLayout (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (LayoutModel, String, String, BookLayoutPhotosModel) returning boolean.
		/// </summary>
		[Register ("shufflePageLayout", "(Lcom/valsato/app/models/photoLayout/LayoutModel;Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z", "GetShufflePageLayout_Lcom_valsato_app_models_photoLayout_LayoutModel_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler")]
		public virtual unsafe bool ShufflePageLayout (global::Com.Valsato.App.Models.PhotoLayout.LayoutModel p0, string p1, string p2, global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel p3)
		{
			// Both strings get local references before the try, and both are freed in finally.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The first and last slots carry existing model handles, or Java null when a model
				// is null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shufflePageLayout.(Lcom/valsato/app/models/photoLayout/LayoutModel;Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for upDateBookCoverImage.
		/// </summary>
		static Delegate cb_upDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_;
#pragma warning disable 0169
		/// <summary>
		/// Connector: two list references and two string references, no return value.
		/// </summary>
		static Delegate GetUpDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Handler ()
		{
			if (cb_upDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_ == null)
				cb_upDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UpDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_);
			return cb_upDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Callback for upDateBookCoverImage. The two lists hold different element types, so each
		/// is wrapped with its own JavaList type argument: BookLayoutPhotosModel for p0 and
		/// BookLayoutTextsModel for p3.
		/// </summary>
		static void n_UpDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> p3 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.UpDateBookCoverImage (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor
		/// (Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V: a
		/// photo-layout list, two strings and a text-layout list in, void out.
		/// </summary>
		[Register ("upDateBookCoverImage", "(Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", "GetUpDateBookCoverImage_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void UpDateBookCoverImage (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> p0, string p1, string p2, global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> p3)
		{
			// All four arguments become local references owned by this call, the most of any
			// method here.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.ToLocalJniHandle (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("upDateBookCoverImage.(Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// All four are released after the call, whether or not it throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for updateReplaceCoverImageInfo.
		/// </summary>
		static Delegate cb_updateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector: a ReplaceCoverModel reference and a string reference, returning bool.
		/// </summary>
		static Delegate GetUpdateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_Handler ()
		{
			if (cb_updateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_ == null)
				cb_updateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UpdateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_);
			return cb_updateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for updateReplaceCoverImageInfo; the model and string are read without
		/// ownership and the bool result goes back to Java as it is.
		/// </summary>
		static bool n_UpdateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.Services.BookMakerService __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Services.BookMakerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateReplaceCoverImageInfo (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Lcom/.../ReplaceCoverModel;Ljava/lang/String;)Z: a model and a string in,
		/// boolean out.
		/// </summary>
		[Register ("updateReplaceCoverImageInfo", "(Lcom/valsato/app/models/books/ReplaceCoverModel;Ljava/lang/String;)Z", "GetUpdateReplaceCoverImageInfo_Lcom_valsato_app_models_books_ReplaceCoverModel_Ljava_lang_String_Handler")]
		public virtual unsafe bool UpdateReplaceCoverImageInfo (global::Com.Valsato.App.Models.Books.ReplaceCoverModel p0, string p1)
		{
			// Only the string needs a local reference; the model is passed by its existing handle.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("updateReplaceCoverImageInfo.(Lcom/valsato/app/models/books/ReplaceCoverModel;Ljava/lang/String;)Z", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Static peer table created when the type initializes, from the JNI class name with /
		/// separators. Every property and Java call in the outer class reads it, so the name must
		/// match the Java class exactly or each lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/services/BookMakerService", typeof (BookMakerService));
	}
}
