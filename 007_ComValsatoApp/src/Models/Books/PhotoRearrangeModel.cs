/*
 * Exposes a Java object of class com/valsato/app/models/books/PhotoRearrangeModel to .NET as
 * eleven read/write properties: a layout id, start and end photo URIs, start and end box counts,
 * start and end deleted flags, and start and end layout and alignment models. Each property getter
 * and setter forwards to the Java getter or setter through the shared _members table, using the
 * method's JNI name and signature. In the other direction, Java can call into managed overrides
 * through lazily built static delegates, which find the managed peer and read or write the same
 * property. The constructor must create the Java peer before any property is used, because every
 * accessor works on that peer's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Books {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']"
	[global::Android.Runtime.Register ("com/valsato/app/models/books/PhotoRearrangeModel", DoNotGenerateAcw=true)]
	public class PhotoRearrangeModel : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, one per Java getter or setter. Each stays null until its
		/// matching Get...Handler method first runs, and is reused afterwards.
		/// </summary>
		static Delegate cb_getBooklayoutid;
		static Delegate cb_setBooklayoutid_Ljava_lang_String_;
		static Delegate cb_isDeletedEnd;
		static Delegate cb_setDeletedEnd_Z;
		static Delegate cb_isDeletedStart;
		static Delegate cb_setDeletedStart_Z;
		static Delegate cb_getEndBookLayoutModel;
		static Delegate cb_setEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		static Delegate cb_getEndImageAlignModel;
		static Delegate cb_setEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_;
		static Delegate cb_getEndPhotoBoxCount;
		static Delegate cb_setEndPhotoBoxCount_I;
		static Delegate cb_getEndPhotoUri;
		static Delegate cb_setEndPhotoUri_Ljava_lang_String_;
		static Delegate cb_getStartBookLayoutModel;
		static Delegate cb_setStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		static Delegate cb_getStartImageAlignModel;
		static Delegate cb_setStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_;
		static Delegate cb_getStartPhotoUri;
		static Delegate cb_setStartPhotoUri_Ljava_lang_String_;
		static Delegate cb_getStartphotoBoxCount;
		static Delegate cb_setStartphotoBoxCount_I;
		/// <summary>
		/// JNI class handle of the bound Java type, read from the shared peer-members table rather
		/// than looked up again on each call.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the member table that every accessor in this class uses to find Java
		/// methods by name and signature.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of this class's own Java type. The runtime compares an instance against this and
		/// ThresholdType to choose between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that marks the boundary for dispatch. For instances of a managed subclass,
		/// accessor calls go non-virtually to this class's Java method, so a subclass override that
		/// calls base does not loop back into itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single shared lookup table for the Java class name and this managed type. Every accessor
		/// resolves its method ID through it, so the class path string must match the Java class
		/// exactly or method lookups fail at run time.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/books/PhotoRearrangeModel", typeof (PhotoRearrangeModel));

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides whether this
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected PhotoRearrangeModel (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/constructor[@name='PhotoRearrangeModel' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PhotoRearrangeModel () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime created this wrapper for an existing Java
			// object, so creating a second Java instance here would orphan that peer.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object through the no-argument "()V" constructor. GetType()
			// lets a managed subclass get an instance of its own Java counterpart instead of the
			// base class.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Adopts the new local reference as this wrapper's handle. TransferLocalRef hands
			// ownership to the wrapper, so the caller must not delete that reference.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only once the handle is attached, so any callbacks it
			// makes into managed code can already find this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Supplies the callback that Java uses for getBooklayoutid when a managed subclass
		/// overrides Booklayoutid. The Register attribute on the getter refers to this method by
		/// name.
		/// </summary>
		static Delegate GetGetBooklayoutidHandler ()
		{
			// Creates the delegate on first request only. JNINativeWrapper wraps n_GetBooklayoutid
			// so that managed exceptions are marshalled instead of escaping into native code.
			if (cb_getBooklayoutid == null)
				cb_getBooklayoutid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBooklayoutid);
			return cb_getBooklayoutid;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// is the Java object whose getter ran.
		/// </summary>
		static IntPtr n_GetBooklayoutid (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object. DoNotTransfer leaves the incoming
			// reference owned by the JNI caller.
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed string into a new Java string reference and returns it to Java as
			// the method's result.
			return JNIEnv.NewString (__this.Booklayoutid);
		}

		/// <summary>
		/// Supplies the callback for setBooklayoutid, created lazily in the same way as the
		/// getter's handler.
		/// </summary>
		static Delegate GetSetBooklayoutid_Ljava_lang_String_Handler ()
		{
			if (cb_setBooklayoutid_Ljava_lang_String_ == null)
				cb_setBooklayoutid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBooklayoutid_Ljava_lang_String_);
			return cb_setBooklayoutid_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed setter. native_p0 is the Java string argument, borrowed from the caller
		/// for the length of this call.
		/// </summary>
		static void n_SetBooklayoutid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Booklayoutid = p0;
		}

		/// <summary>
		/// Layout id held by the Java object. A virtual property, so a managed subclass may
		/// override both halves and receive Java-side calls through the handlers above.
		/// </summary>
		public unsafe virtual string Booklayoutid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getBooklayoutid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBooklayoutid", "()Ljava/lang/String;", "GetGetBooklayoutidHandler")]
			get {
				// Calls getBooklayoutid and converts the result to a managed string.
				// TransferLocalRef makes GetString release the returned local reference after
				// copying it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBooklayoutid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setBooklayoutid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setBooklayoutid", "(Ljava/lang/String;)V", "GetSetBooklayoutid_Ljava_lang_String_Handler")]
			set {
				// Creates a local Java string for the argument. It must be released after the
				// call, which the finally block does.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					// The argument array lives on the stack and is valid only for this call, which
					// fits because JNI reads the arguments during the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The "name.signature" key must match the Java method exactly. For example,
					// "setBooklayoutid.(Ljava/lang/String;)V" means one String parameter and a
					// void return.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBooklayoutid.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local string reference even when the Java call throws, so repeated
					// sets do not use up the thread's local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Callback source for Java's isDeletedEnd. The Java getter uses the "is" prefix because
		/// the property is a boolean.
		/// </summary>
		static Delegate GetIsDeletedEndHandler ()
		{
			if (cb_isDeletedEnd == null)
				cb_isDeletedEnd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDeletedEnd);
			return cb_isDeletedEnd;
		}

		/// <summary>
		/// Returns the managed DeletedEnd value to Java as a JNI boolean. No reference handling is
		/// needed for a primitive.
		/// </summary>
		static bool n_IsDeletedEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeletedEnd;
		}

		/// <summary>
		/// Callback source for setDeletedEnd. The _Z suffix stands for the JNI boolean parameter in
		/// the signature "(Z)V".
		/// </summary>
		static Delegate GetSetDeletedEnd_ZHandler ()
		{
			if (cb_setDeletedEnd_Z == null)
				cb_setDeletedEnd_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDeletedEnd_Z);
			return cb_setDeletedEnd_Z;
		}

		/// <summary>
		/// Receives the boolean from Java already converted, then applies it through the managed
		/// property, which may be an override.
		/// </summary>
		static void n_SetDeletedEnd_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeletedEnd = p0;
		}

		/// <summary>
		/// Flag for the end side, stored on the Java object. Each get or set is a JNI round trip,
		/// not a cached field.
		/// </summary>
		public unsafe virtual bool DeletedEnd {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='isDeletedEnd' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isDeletedEnd", "()Z", "GetIsDeletedEndHandler")]
			get {
				// Reads the flag by calling isDeletedEnd with signature "()Z", passing null
				// because there are no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDeletedEnd.()Z", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setDeletedEnd' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setDeletedEnd", "(Z)V", "GetSetDeletedEnd_ZHandler")]
			set {
				// A single primitive argument, so no local reference is created and no cleanup
				// block is needed, unlike the string setters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeletedEnd.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Callback source for isDeletedStart, the start-side counterpart of the DeletedEnd getter
		/// handler.
		/// </summary>
		static Delegate GetIsDeletedStartHandler ()
		{
			if (cb_isDeletedStart == null)
				cb_isDeletedStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDeletedStart);
			return cb_isDeletedStart;
		}

		/// <summary>
		/// Looks up the managed peer and returns its DeletedStart value to the calling Java code.
		/// </summary>
		static bool n_IsDeletedStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeletedStart;
		}

		/// <summary>
		/// Lazily builds and caches the delegate Java uses for setDeletedStart.
		/// </summary>
		static Delegate GetSetDeletedStart_ZHandler ()
		{
			if (cb_setDeletedStart_Z == null)
				cb_setDeletedStart_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDeletedStart_Z);
			return cb_setDeletedStart_Z;
		}

		/// <summary>
		/// Java-to-managed setter for DeletedStart. It borrows the this-reference and assigns the
		/// primitive argument directly.
		/// </summary>
		static void n_SetDeletedStart_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeletedStart = p0;
		}

		/// <summary>
		/// Start-side deleted flag. It is accessed the same way as DeletedEnd but through its own
		/// Java methods, so the two flags are independent values.
		/// </summary>
		public unsafe virtual bool DeletedStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='isDeletedStart' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isDeletedStart", "()Z", "GetIsDeletedStartHandler")]
			get {
				// Calls the Java getter "isDeletedStart.()Z". A rename on the Java side would
				// require changing this string and the Register attribute together.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDeletedStart.()Z", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setDeletedStart' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setDeletedStart", "(Z)V", "GetSetDeletedStart_ZHandler")]
			set {
				// Packs the boolean as the single JNI argument, then calls setDeletedStart.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeletedStart.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Callback source for getEndBookLayoutModel. The delegate returns an IntPtr because the
		/// result is a Java object reference.
		/// </summary>
		static Delegate GetGetEndBookLayoutModelHandler ()
		{
			if (cb_getEndBookLayoutModel == null)
				cb_getEndBookLayoutModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndBookLayoutModel);
			return cb_getEndBookLayoutModel;
		}

		/// <summary>
		/// Returns the managed EndBookLayoutModel to Java as a JNI object handle.
		/// </summary>
		static IntPtr n_GetEndBookLayoutModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a local reference to the wrapper's Java peer. Java
			// receives the object itself, not a copy, and the reference becomes invalid when this
			// native call returns.
			return JNIEnv.ToLocalJniHandle (__this.EndBookLayoutModel);
		}

		/// <summary>
		/// Callback source for setEndBookLayoutModel. The long suffix encodes the parameter type
		/// from the bookLayoutPhotos package.
		/// </summary>
		static Delegate GetSetEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler ()
		{
			if (cb_setEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ == null)
				cb_setEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_);
			return cb_setEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		}

		/// <summary>
		/// Java-to-managed setter whose argument is a BookLayoutPhotosModel reference owned by the
		/// JNI caller.
		/// </summary>
		static void n_SetEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets or creates the managed wrapper for the incoming Java object, borrowing the
			// caller's reference rather than taking it over.
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EndBookLayoutModel = p0;
		}

		/// <summary>
		/// Callback source for getEndImageAlignModel, cached after the first call.
		/// </summary>
		static Delegate GetGetEndImageAlignModelHandler ()
		{
			if (cb_getEndImageAlignModel == null)
				cb_getEndImageAlignModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndImageAlignModel);
			return cb_getEndImageAlignModel;
		}

		/// <summary>
		/// Java-to-managed getter for the end alignment model. It looks up the managed peer and
		/// returns its value as a handle.
		/// </summary>
		static IntPtr n_GetEndImageAlignModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed ImageAlignModel into a local JNI reference for Java to receive
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.EndImageAlignModel);
		}

		/// <summary>
		/// Callback source for setEndImageAlignModel. Note that ImageAlignModel lives in the same
		/// books package as this class.
		/// </summary>
		static Delegate GetSetEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_Handler ()
		{
			if (cb_setEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ == null)
				cb_setEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_);
			return cb_setEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_;
		}

		/// <summary>
		/// Receives an ImageAlignModel reference from Java and stores it through the managed
		/// EndImageAlignModel property.
		/// </summary>
		static void n_SetEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Books.ImageAlignModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ImageAlignModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EndImageAlignModel = p0;
		}

		/// <summary>
		/// Layout model for the end side. Its type comes from the bookLayoutPhotos package, so both
		/// getter and setter signatures name that package path.
		/// </summary>
		public unsafe virtual global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel EndBookLayoutModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getEndBookLayoutModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndBookLayoutModel", "()Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", "GetGetEndBookLayoutModelHandler")]
			get {
				// Calls the Java getter and wraps the returned reference in a managed object.
				// TransferLocalRef lets the wrapper take over the local reference instead of
				// leaking it.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndBookLayoutModel.()Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setEndBookLayoutModel' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.bookLayoutPhotos.BookLayoutPhotosModel']]"
			[global::Android.Runtime.Register ("setEndBookLayoutModel", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)V", "GetSetEndBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed null becomes IntPtr.Zero, so Java receives null. Otherwise the
				// existing peer handle is passed and no new reference is created, which is why
				// this setter has no finally block.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndBookLayoutModel.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)V", this, __args);
			}
		}

		/// <summary>
		/// Alignment model for the end side, bound to the Java getter and setter for
		/// EndImageAlignModel.
		/// </summary>
		public unsafe virtual global::Com.Valsato.App.Models.Books.ImageAlignModel EndImageAlignModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getEndImageAlignModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndImageAlignModel", "()Lcom/valsato/app/models/books/ImageAlignModel;", "GetGetEndImageAlignModelHandler")]
			get {
				// Wraps the Java getter's result as a managed ImageAlignModel, taking ownership of
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ImageAlignModel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndImageAlignModel.()Lcom/valsato/app/models/books/ImageAlignModel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setEndImageAlignModel' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.books.ImageAlignModel']]"
			[global::Android.Runtime.Register ("setEndImageAlignModel", "(Lcom/valsato/app/models/books/ImageAlignModel;)V", "GetSetEndImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, assigning null passes IntPtr.Zero and clears the Java-side value,
				// while assigning an instance passes that instance's current handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndImageAlignModel.(Lcom/valsato/app/models/books/ImageAlignModel;)V", this, __args);
			}
		}

		/// <summary>
		/// Callback source for getEndPhotoBoxCount. The delegate returns a plain int, matching
		/// JNI's "I" type.
		/// </summary>
		static Delegate GetGetEndPhotoBoxCountHandler ()
		{
			if (cb_getEndPhotoBoxCount == null)
				cb_getEndPhotoBoxCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEndPhotoBoxCount);
			return cb_getEndPhotoBoxCount;
		}

		/// <summary>
		/// Gives Java the managed EndPhotoBoxCount value. Because it is a primitive, nothing needs
		/// releasing.
		/// </summary>
		static int n_GetEndPhotoBoxCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EndPhotoBoxCount;
		}

		/// <summary>
		/// Callback source for setEndPhotoBoxCount. The _I suffix marks the single int parameter.
		/// </summary>
		static Delegate GetSetEndPhotoBoxCount_IHandler ()
		{
			if (cb_setEndPhotoBoxCount_I == null)
				cb_setEndPhotoBoxCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEndPhotoBoxCount_I);
			return cb_setEndPhotoBoxCount_I;
		}

		/// <summary>
		/// Java-to-managed setter that assigns the incoming int to EndPhotoBoxCount on the located
		/// peer.
		/// </summary>
		static void n_SetEndPhotoBoxCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndPhotoBoxCount = p0;
		}

		/// <summary>
		/// Box count for the end side, held by the Java object and read or written through JNI
		/// calls with int signatures.
		/// </summary>
		public unsafe virtual int EndPhotoBoxCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getEndPhotoBoxCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndPhotoBoxCount", "()I", "GetGetEndPhotoBoxCountHandler")]
			get {
				// Calls "getEndPhotoBoxCount.()I". The value comes back as a 32-bit int with no
				// conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getEndPhotoBoxCount.()I", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setEndPhotoBoxCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setEndPhotoBoxCount", "(I)V", "GetSetEndPhotoBoxCount_IHandler")]
			set {
				// For example, setting 3 puts one argument holding 3 into the array, and Java's
				// setEndPhotoBoxCount receives 3 through signature "(I)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndPhotoBoxCount.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Callback source for getEndPhotoUri, which Java calls when a managed override exists.
		/// </summary>
		static Delegate GetGetEndPhotoUriHandler ()
		{
			if (cb_getEndPhotoUri == null)
				cb_getEndPhotoUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndPhotoUri);
			return cb_getEndPhotoUri;
		}

		/// <summary>
		/// Java-to-managed getter for the end photo URI string.
		/// </summary>
		static IntPtr n_GetEndPhotoUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed value. Java receives it as the return
			// value, and the local reference ends when this native call returns.
			return JNIEnv.NewString (__this.EndPhotoUri);
		}

		/// <summary>
		/// Callback source for setEndPhotoUri, built once and then kept in its static field.
		/// </summary>
		static Delegate GetSetEndPhotoUri_Ljava_lang_String_Handler ()
		{
			if (cb_setEndPhotoUri_Ljava_lang_String_ == null)
				cb_setEndPhotoUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndPhotoUri_Ljava_lang_String_);
			return cb_setEndPhotoUri_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java's setEndPhotoUri: it copies the borrowed Java string into managed memory
		/// before assigning it.
		/// </summary>
		static void n_SetEndPhotoUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking ownership, because the JNI caller still owns
			// native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EndPhotoUri = p0;
		}

		/// <summary>
		/// URI string for the end photo. The managed string is copied on each get and set, so
		/// changing a returned string does not affect the Java object.
		/// </summary>
		public unsafe virtual string EndPhotoUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getEndPhotoUri' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndPhotoUri", "()Ljava/lang/String;", "GetGetEndPhotoUriHandler")]
			get {
				// Calls getEndPhotoUri and converts the returned reference to a managed string,
				// releasing the local reference as part of the conversion.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndPhotoUri.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setEndPhotoUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setEndPhotoUri", "(Ljava/lang/String;)V", "GetSetEndPhotoUri_Ljava_lang_String_Handler")]
			set {
				// Allocates a Java string for the new value, which the finally block deletes after
				// the call.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndPhotoUri.(Ljava/lang/String;)V", this, __args);
				} finally {
					// The local reference is deleted in finally, so an exception from Java still
					// releases it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Callback source for getStartBookLayoutModel, the start-side counterpart of the end
		/// layout handler.
		/// </summary>
		static Delegate GetGetStartBookLayoutModelHandler ()
		{
			if (cb_getStartBookLayoutModel == null)
				cb_getStartBookLayoutModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartBookLayoutModel);
			return cb_getStartBookLayoutModel;
		}

		/// <summary>
		/// Returns the managed StartBookLayoutModel to Java as a local object reference.
		/// </summary>
		static IntPtr n_GetStartBookLayoutModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartBookLayoutModel);
		}

		/// <summary>
		/// Callback source for setStartBookLayoutModel, created lazily and cached in its static
		/// field.
		/// </summary>
		static Delegate GetSetStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler ()
		{
			if (cb_setStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ == null)
				cb_setStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_);
			return cb_setStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		}

		/// <summary>
		/// Java-to-managed setter for the start layout model. Both references it receives stay
		/// owned by the JNI caller.
		/// </summary>
		static void n_SetStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming BookLayoutPhotosModel reference so the managed property setter
			// receives a typed object.
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartBookLayoutModel = p0;
		}

		/// <summary>
		/// Callback source for getStartImageAlignModel.
		/// </summary>
		static Delegate GetGetStartImageAlignModelHandler ()
		{
			if (cb_getStartImageAlignModel == null)
				cb_getStartImageAlignModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartImageAlignModel);
			return cb_getStartImageAlignModel;
		}

		/// <summary>
		/// Looks up the managed peer and returns its start alignment model as a JNI handle.
		/// </summary>
		static IntPtr n_GetStartImageAlignModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartImageAlignModel);
		}

		/// <summary>
		/// Callback source for setStartImageAlignModel, matching the Register attribute on that
		/// property's setter.
		/// </summary>
		static Delegate GetSetStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_Handler ()
		{
			if (cb_setStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ == null)
				cb_setStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_);
			return cb_setStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_;
		}

		/// <summary>
		/// Java-to-managed setter for StartImageAlignModel, which turns the object reference into a
		/// managed wrapper before assigning it.
		/// </summary>
		static void n_SetStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Books.ImageAlignModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ImageAlignModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartImageAlignModel = p0;
		}

		/// <summary>
		/// Layout model for the start side. It is independent of EndBookLayoutModel even though
		/// both share the type BookLayoutPhotosModel.
		/// </summary>
		public unsafe virtual global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel StartBookLayoutModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getStartBookLayoutModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartBookLayoutModel", "()Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", "GetGetStartBookLayoutModelHandler")]
			get {
				// Calls getStartBookLayoutModel and hands ownership of the returned local
				// reference to the managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartBookLayoutModel.()Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setStartBookLayoutModel' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.bookLayoutPhotos.BookLayoutPhotosModel']]"
			[global::Android.Runtime.Register ("setStartBookLayoutModel", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)V", "GetSetStartBookLayoutModel_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the peer's handle, or Java null for a managed null. The wrapper's own
				// handle stays alive, so nothing needs deleting here.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStartBookLayoutModel.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)V", this, __args);
			}
		}

		/// <summary>
		/// Alignment model for the start side, read and written through the Java start-alignment
		/// getter and setter.
		/// </summary>
		public unsafe virtual global::Com.Valsato.App.Models.Books.ImageAlignModel StartImageAlignModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getStartImageAlignModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartImageAlignModel", "()Lcom/valsato/app/models/books/ImageAlignModel;", "GetGetStartImageAlignModelHandler")]
			get {
				// Wraps the Java result as a managed ImageAlignModel and takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ImageAlignModel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartImageAlignModel.()Lcom/valsato/app/models/books/ImageAlignModel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setStartImageAlignModel' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.books.ImageAlignModel']]"
			[global::Android.Runtime.Register ("setStartImageAlignModel", "(Lcom/valsato/app/models/books/ImageAlignModel;)V", "GetSetStartImageAlignModel_Lcom_valsato_app_models_books_ImageAlignModel_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to IntPtr.Zero, the JNI null reference. Any other value passes its
				// existing Java handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStartImageAlignModel.(Lcom/valsato/app/models/books/ImageAlignModel;)V", this, __args);
			}
		}

		/// <summary>
		/// Callback source for getStartPhotoUri.
		/// </summary>
		static Delegate GetGetStartPhotoUriHandler ()
		{
			if (cb_getStartPhotoUri == null)
				cb_getStartPhotoUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartPhotoUri);
			return cb_getStartPhotoUri;
		}

		/// <summary>
		/// Java-to-managed getter that returns the managed StartPhotoUri as a new Java string.
		/// </summary>
		static IntPtr n_GetStartPhotoUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StartPhotoUri);
		}

		/// <summary>
		/// Callback source for setStartPhotoUri, built on first request.
		/// </summary>
		static Delegate GetSetStartPhotoUri_Ljava_lang_String_Handler ()
		{
			if (cb_setStartPhotoUri_Ljava_lang_String_ == null)
				cb_setStartPhotoUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartPhotoUri_Ljava_lang_String_);
			return cb_setStartPhotoUri_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java's setStartPhotoUri by copying the borrowed string argument and assigning it
		/// to the managed property.
		/// </summary>
		static void n_SetStartPhotoUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartPhotoUri = p0;
		}

		/// <summary>
		/// URI string for the start photo, copied across the JNI boundary in each direction.
		/// </summary>
		public unsafe virtual string StartPhotoUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getStartPhotoUri' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartPhotoUri", "()Ljava/lang/String;", "GetGetStartPhotoUriHandler")]
			get {
				// Calls getStartPhotoUri and converts the reference to a managed string, taking
				// ownership so the local reference is freed.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartPhotoUri.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setStartPhotoUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setStartPhotoUri", "(Ljava/lang/String;)V", "GetSetStartPhotoUri_Ljava_lang_String_Handler")]
			set {
				// Creates the Java string argument. It must stay valid until the Java call
				// returns, so it is deleted only in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStartPhotoUri.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releases the argument's local reference whether or not setStartPhotoUri
					// throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Callback source for getStartphotoBoxCount. The lowercase "photo" matches the Java method
		/// name and must stay that way for lookup to succeed.
		/// </summary>
		static Delegate GetGetStartphotoBoxCountHandler ()
		{
			if (cb_getStartphotoBoxCount == null)
				cb_getStartphotoBoxCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStartphotoBoxCount);
			return cb_getStartphotoBoxCount;
		}

		/// <summary>
		/// Returns the managed StartphotoBoxCount to Java as a primitive int.
		/// </summary>
		static int n_GetStartphotoBoxCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartphotoBoxCount;
		}

		/// <summary>
		/// Callback source for setStartphotoBoxCount, named after the Java method's exact spelling.
		/// </summary>
		static Delegate GetSetStartphotoBoxCount_IHandler ()
		{
			if (cb_setStartphotoBoxCount_I == null)
				cb_setStartphotoBoxCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStartphotoBoxCount_I);
			return cb_setStartphotoBoxCount_I;
		}

		/// <summary>
		/// Java-to-managed setter that assigns the int argument to StartphotoBoxCount on the
		/// located peer.
		/// </summary>
		static void n_SetStartphotoBoxCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.Books.PhotoRearrangeModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.PhotoRearrangeModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartphotoBoxCount = p0;
		}

		/// <summary>
		/// Box count for the start side. Unlike its end-side counterpart, the lowercase "photo" in
		/// its name matches the Java getter and setter.
		/// </summary>
		public unsafe virtual int StartphotoBoxCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='getStartphotoBoxCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartphotoBoxCount", "()I", "GetGetStartphotoBoxCountHandler")]
			get {
				// Calls "getStartphotoBoxCount.()I". The key string has to keep the Java spelling,
				// not the spelling of EndPhotoBoxCount.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getStartphotoBoxCount.()I", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='PhotoRearrangeModel']/method[@name='setStartphotoBoxCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setStartphotoBoxCount", "(I)V", "GetSetStartphotoBoxCount_IHandler")]
			set {
				// Puts the int into a one-element stack array and calls setStartphotoBoxCount.
				// Primitive arguments need no reference cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStartphotoBoxCount.(I)V", this, __args);
			}
		}

	}
}
