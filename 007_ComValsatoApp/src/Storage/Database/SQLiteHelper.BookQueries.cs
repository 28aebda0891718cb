/*
 * Lets managed code call a set of Java database-helper methods and lets managed subclasses
 * override them, by pairing each Java method with three members. A static handler getter builds a
 * delegate to a static n_ callback on first use and caches it. The Register attribute on each
 * public virtual method names that getter, so a Java call reaches the callback, which turns JNI
 * handles into managed objects, calls the virtual method and returns the result to Java as a local
 * JNI handle. In the other direction, each public virtual method converts its managed arguments to
 * JNI values and invokes the Java method by its name-and-signature string through _members.
 * Strings and arrays created for a call are released in finally blocks, so local references do not
 * pile up across calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Valsato.App.Storage.Database {
	public partial class SQLiteHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {

		/// <summary>
		/// Returns the delegate used when Java calls deleteTextTable on an object whose managed
		/// type overrides DeleteTextTable. The delegate is built on first request and stored in the
		/// static field, so later requests reuse that same instance.
		/// </summary>
		static Delegate GetDeleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler ()
		{
			// The cast to an Action of four IntPtr fixes the delegate shape to match the callback:
			// the JNI environment, the Java this, then one handle per Java parameter. There is no
			// return value because the Java method is void.
			if (cb_deleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ == null)
				cb_deleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((System.Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_);
			return cb_deleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls into a managed override: it unwraps both Java arguments, then
		/// forwards them.
		/// </summary>
		static void n_DeleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves every reference owned by the Java caller. GetObject finds or
			// creates the managed peer for the Java this without taking over that reference.
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The model argument is resolved to its managed peer in the same non-owning way as the
			// this handle.
			global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string before the call, so the override
			// receives an ordinary string.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call dispatches virtually, so a managed override runs here instead of the call
			// going back into Java.
			__this.DeleteTextTable (p0, p1);
		}

		/// <summary>
		/// The attribute ties the Java name and JNI signature to this method and names the handler
		/// getter above. The signature declares a model object and a string as parameters and a
		/// void result.
		/// </summary>
		[global::Android.Runtime.Register ("deleteTextTable", "(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", "GetDeleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteTextTable (global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel p0, string p1)
		{
			// A new Java string local reference is made for p1 before the try, and the finally
			// block deletes it whether the Java call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// stackalloc keeps the two-slot argument buffer on the stack for the length of
				// this call, which is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null model is passed to Java as a null reference (IntPtr.Zero). Otherwise the
				// existing handle of the managed peer is passed, so no new reference needs
				// releasing.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The lookup key is the Java name, a dot, then the JNI signature. It must match
				// the Java side exactly, or the method cannot be resolved.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteTextTable.(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Uses the same cache-on-first-use pattern. The delegate here returns bool because the
		/// signature's return type is Z, a Java boolean.
		/// </summary>
		static Delegate GetDeleteTrayInfo_Ljava_lang_String_Handler ()
		{
			if (cb_deleteTrayInfo_Ljava_lang_String_ == null)
				cb_deleteTrayInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteTrayInfo_Ljava_lang_String_);
			return cb_deleteTrayInfo_Ljava_lang_String_;
		}

		static bool n_DeleteTrayInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The bool from the override goes straight back to Java; a primitive result needs no
			// handle conversion.
			bool __ret = __this.DeleteTrayInfo (p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("deleteTrayInfo", "(Ljava/lang/String;)Z", "GetDeleteTrayInfo_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteTrayInfo (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A return inside the try still runs the finally block, so the string reference is
				// released after the boolean comes back.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteTrayInfo.(Ljava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for the cover-info lookup: one string in, an ArrayList of BookLayoutsModel out,
		/// hence a Func returning IntPtr.
		/// </summary>
		static Delegate GetGetBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_ == null)
				cb_getBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_);
			return cb_getBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed list returned by the override is converted into a local JNI handle,
			// which becomes the callback's return value for Java.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel>.ToLocalJniHandle (__this.GetBookLayoutCoverInfoBasisOnBookID (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBookLayoutCoverInfoBasisOnBookID", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel> GetBookLayoutCoverInfoBasisOnBookID (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeVirtualObjectMethod returns a local reference to the Java ArrayList
				// produced by the Java method.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutCoverInfoBasisOnBookID.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef hands that local reference to the list wrapper, which then owns
				// it, so this method does not delete __rm itself.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The data lookup has the same signature as the cover-info lookup and differs only in the
		/// Java method it reaches. Each therefore needs its own cached delegate and its own lookup
		/// key.
		/// </summary>
		static Delegate GetGetBookLayoutDataBasisOnBookID_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutDataBasisOnBookID_Ljava_lang_String_ == null)
				cb_getBookLayoutDataBasisOnBookID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutDataBasisOnBookID_Ljava_lang_String_);
			return cb_getBookLayoutDataBasisOnBookID_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutDataBasisOnBookID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel>.ToLocalJniHandle (__this.GetBookLayoutDataBasisOnBookID (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBookLayoutDataBasisOnBookID", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookLayoutDataBasisOnBookID_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel> GetBookLayoutDataBasisOnBookID (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutDataBasisOnBookID.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// getBookLayoutPhotosDataBasisOnBookID has two overloads, one taking one string and one
		/// taking two. Each has its own handler getter, callback and cached field. The JNI
		/// signature in the lookup key is what tells them apart on the Java side.
		/// </summary>
		static Delegate GetGetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_ == null)
				cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_);
			return cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result list is of BookLayoutPhotosModel, so the conversion uses that element
			// type, unlike the BookLayoutsModel lookups above.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.ToLocalJniHandle (__this.GetBookLayoutPhotosDataBasisOnBookID (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBookLayoutPhotosDataBasisOnBookID", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> GetBookLayoutPhotosDataBasisOnBookID (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutPhotosDataBasisOnBookID.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for the two-string overload; its delegate takes one more IntPtr than the
		/// single-string version.
		/// </summary>
		static Delegate GetGetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_);
			return cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied into managed strings before the override runs, in parameter
			// order.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.ToLocalJniHandle (__this.GetBookLayoutPhotosDataBasisOnBookID (p0, p1));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBookLayoutPhotosDataBasisOnBookID", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> GetBookLayoutPhotosDataBasisOnBookID (string p0, string p1)
		{
			// Both Java strings are created before the try block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutPhotosDataBasisOnBookID.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references made for this call are deleted after the call, whatever
				// its outcome.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Handler for the text-data lookup, which returns an ArrayList of BookLayoutTextsModel.
		/// </summary>
		static Delegate GetGetBookLayoutTextDataBasisOnBookID_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutTextDataBasisOnBookID_Ljava_lang_String_ == null)
				cb_getBookLayoutTextDataBasisOnBookID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutTextDataBasisOnBookID_Ljava_lang_String_);
			return cb_getBookLayoutTextDataBasisOnBookID_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutTextDataBasisOnBookID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.ToLocalJniHandle (__this.GetBookLayoutTextDataBasisOnBookID (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBookLayoutTextDataBasisOnBookID", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBookLayoutTextDataBasisOnBookID_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> GetBookLayoutTextDataBasisOnBookID (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutTextDataBasisOnBookID.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Unlike the list lookups, this handler's callback returns a single model object.
		/// </summary>
		static Delegate GetGetBookLayoutTextUserPref_Ljava_lang_String_Handler ()
		{
			if (cb_getBookLayoutTextUserPref_Ljava_lang_String_ == null)
				cb_getBookLayoutTextUserPref_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBookLayoutTextUserPref_Ljava_lang_String_);
			return cb_getBookLayoutTextUserPref_Ljava_lang_String_;
		}

		static IntPtr n_GetBookLayoutTextUserPref_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel __ret = __this.GetBookLayoutTextUserPref (p0);
			// A single model, not a list, is returned here, so JNIEnv.ToLocalJniHandle gives Java
			// a local reference to the model's Java object.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		[global::Android.Runtime.Register ("getBookLayoutTextUserPref", "(Ljava/lang/String;)Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;", "GetGetBookLayoutTextUserPref_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel GetBookLayoutTextUserPref (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBookLayoutTextUserPref.(Ljava/lang/String;)Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;", this, __args);
				// GetObject with TransferLocalRef takes ownership of the returned reference and
				// yields the managed peer of the Java BookLayoutTextsModel.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutTexts.BookLayoutTextsModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for the books-table lookup: a string in, an ArrayList of BooksModel out.
		/// </summary>
		static Delegate GetGetBooksTableData_Ljava_lang_String_Handler ()
		{
			if (cb_getBooksTableData_Ljava_lang_String_ == null)
				cb_getBooksTableData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBooksTableData_Ljava_lang_String_);
			return cb_getBooksTableData_Ljava_lang_String_;
		}

		static IntPtr n_GetBooksTableData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.ToLocalJniHandle (__this.GetBooksTableData (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getBooksTableData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetBooksTableData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BooksModel> GetBooksTableData (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBooksTableData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// Wraps the returned Java list as a managed IList of BooksModel, with the same
				// reference handoff as the layout queries.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for getCameraData, whose one parameter is an Android Context rather than a
		/// string.
		/// </summary>
		static Delegate GetGetCameraData_Landroid_content_Context_Handler ()
		{
			if (cb_getCameraData_Landroid_content_Context_ == null)
				cb_getCameraData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCameraData_Landroid_content_Context_);
			return cb_getCameraData_Landroid_content_Context_;
		}

		static IntPtr n_GetCameraData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context comes in as a Java handle and is resolved to its managed peer without
			// taking ownership.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetCameraData (p0));
			return __ret;
		}

		[global::Android.Runtime.Register ("getCameraData", "(Landroid/content/Context;)Ljava/util/ArrayList;", "GetGetCameraData_Landroid_content_Context_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetCameraData (global::Android.Content.Context p0)
		{
			// This method has no try/finally because the Context is passed by its existing peer
			// handle, so the call creates no local reference that the method must release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The invoke, the handle extraction and the list wrapping happen in one expression.
			// The returned local reference is passed to the wrapper with TransferLocalRef.
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCameraData.(Landroid/content/Context;)Ljava/util/ArrayList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Handler for getClusterBookPhoto, whose parameter is a Java String array
		/// ([Ljava/lang/String;).
		/// </summary>
		static Delegate GetGetClusterBookPhoto_arrayLjava_lang_String_Handler ()
		{
			if (cb_getClusterBookPhoto_arrayLjava_lang_String_ == null)
				cb_getClusterBookPhoto_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClusterBookPhoto_arrayLjava_lang_String_);
			return cb_getClusterBookPhoto_arrayLjava_lang_String_;
		}

		static IntPtr n_GetClusterBookPhoto_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetArray copies the Java String[] into a new managed string array for the
			// override.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetClusterBookPhoto (p0));
			// After the override returns, any changes it made to the managed array are copied back
			// into the Java array, so the Java caller sees them. The null check skips this step
			// when no array was passed.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("getClusterBookPhoto", "([Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetClusterBookPhoto_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetClusterBookPhoto (string[] p0)
		{
			// NewArray builds a Java String[] holding the managed strings, to pass as the single
			// JNI argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClusterBookPhoto.([Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When an array was passed, the Java array's contents are copied back into p0
				// before the local reference is deleted, so edits made on the Java side reach the
				// caller. For example, if Java overwrote element 0, p0[0] holds the new value
				// after the call. Both the copy and the delete sit inside the null check.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// getClusterPhoto has the same String[]-in, ArrayList-of-PhotoModel-out shape as
		/// getClusterBookPhoto, with its own cached delegate and lookup key.
		/// </summary>
		static Delegate GetGetClusterPhoto_arrayLjava_lang_String_Handler ()
		{
			if (cb_getClusterPhoto_arrayLjava_lang_String_ == null)
				cb_getClusterPhoto_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClusterPhoto_arrayLjava_lang_String_);
			return cb_getClusterPhoto_arrayLjava_lang_String_;
		}

		static IntPtr n_GetClusterPhoto_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetClusterPhoto (p0));
			// Writes the override's edits to the managed array back into the Java array before
			// returning, as in the cluster-book callback.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("getClusterPhoto", "([Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetClusterPhoto_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetClusterPhoto (string[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClusterPhoto.([Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back comes before deletion, because the Java array handle cannot be read
				// once its local reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Handler for getClusterPhotoForAlbum, built on first request and cached like the other
		/// handlers.
		/// </summary>
		static Delegate GetGetClusterPhotoForAlbum_arrayLjava_lang_String_Handler ()
		{
			if (cb_getClusterPhotoForAlbum_arrayLjava_lang_String_ == null)
				cb_getClusterPhotoForAlbum_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClusterPhotoForAlbum_arrayLjava_lang_String_);
			return cb_getClusterPhotoForAlbum_arrayLjava_lang_String_;
		}

		static IntPtr n_GetClusterPhotoForAlbum_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java String[] is copied into a managed array for the override.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetClusterPhotoForAlbum (p0));
			// Copies the managed array back into the Java array so the Java caller sees any
			// changes; nothing is copied when no array was passed.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
	}
}
#pragma warning restore 1591
