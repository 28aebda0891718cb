/*
 * Lets C# code call a set of boolean-returning Java instance methods on the Java object behind
 * this SQLiteHelper, and lets Java call back into C# overrides of them. Each Java method is served
 * by three pieces. A public virtual method turns its C# arguments into JNI values, invokes the
 * Java method by name and signature through _members, and frees any local references it made. A
 * static Get…Handler method builds and caches a delegate in a cb_ field, and a static n_ method
 * runs when Java calls in; it rebuilds managed arguments and calls the same public virtual method,
 * so a subclass override is what Java reaches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Storage.Database
{
	public partial class SQLiteHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {

		/// <summary>
		/// The Register attribute ties this method to the Java name setHolidayNumber and the
		/// signature (Ljava/util/ArrayList;I)Z, which means an ArrayList and an int go in and a
		/// boolean comes out. It also names the handler method that supplies the callback for
		/// overrides. The name and signature must match the Java method exactly, or the lookup
		/// fails when the method is called.
		/// </summary>
		[Register ("setHolidayNumber", "(Ljava/util/ArrayList;I)Z", "GetSetHolidayNumber_Ljava_util_ArrayList_IHandler")]
		public virtual unsafe bool SetHolidayNumber (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel>? p0, int p1)
		{
			// The key joins the Java name and signature with a dot, and _members uses it to find
			// the Java method, so it has to agree with the Register attribute above.
			const string __id = "setHolidayNumber.(Ljava/util/ArrayList;I)Z";
			// Produces a local JNI reference to a Java list standing for p0. This method owns that
			// reference and must release it, which the finally block does.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			try {
				// Two argument slots are allocated on the stack, in signature order with the list
				// first and the int second. Stack memory is why the method is marked unsafe, and
				// it needs no cleanup of its own.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int travels as a plain JNI int, so there is no reference to free for it.
				__args [1] = new JniArgumentValue (p1);
				// Runs the Java method on the Java object behind this and returns its boolean
				// unchanged. A Java exception surfaces here as a managed exception, and the
				// finally block still runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The reference is released in finally so that every call gives back its local
				// reference, whether it succeeds or throws. Local reference slots are limited, and
				// repeated calls in a loop would otherwise use them up.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback named in the Register attribute. The first request builds the
		/// delegate and stores it in cb_setHolidayNumber_Ljava_util_ArrayList_I, and later requests
		/// reuse the stored delegate.
		/// </summary>
		static Delegate GetSetHolidayNumber_Ljava_util_ArrayList_IHandler ()
		{
			// The Func type lists what Java passes in: the JNI environment, the Java this, the
			// list handle and the int, with a bool result. It must line up with both the n_ method
			// and the Java signature. CreateDelegate wraps the callback so that managed exceptions
			// thrown inside it go to the runtime's handling instead of crossing straight into
			// native code.
			if (cb_setHolidayNumber_Ljava_util_ArrayList_I == null)
				cb_setHolidayNumber_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_SetHolidayNumber_Ljava_util_ArrayList_I);
			return cb_setHolidayNumber_Ljava_util_ArrayList_I;
		}

		/// <summary>
		/// Runs when Java calls setHolidayNumber through the registered callback.
		/// </summary>
		static bool n_SetHolidayNumber_Ljava_util_ArrayList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Finds the managed object for the Java this. DoNotTransfer leaves the handle owned by
			// the JNI caller, which frees it after the call, so nothing here deletes it. The
			// trailing ! asserts that a managed object was found.
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming list handle as a C# IList, again without taking ownership of the
			// handle.
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel>? p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual method, so a subclass override runs, and its boolean goes
			// back to Java as-is.
			bool __ret = __this.SetHolidayNumber (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()Z means no arguments and a boolean result.
		/// </summary>
		[Register ("setIsNewFalseInPhotoTableCluster", "()Z", "GetSetIsNewFalseInPhotoTableClusterHandler")]
		public virtual unsafe bool SetIsNewFalseInPhotoTableCluster ()
		{
			const string __id = "setIsNewFalseInPhotoTableCluster.()Z";
			// With no arguments, a null argument pointer is passed. Nothing is allocated or freed,
			// which is why there is no try/finally here.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once, caches it in cb_setIsNewFalseInPhotoTableCluster, and
		/// returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetIsNewFalseInPhotoTableClusterHandler ()
		{
			// The delegate takes only the JNI environment and the Java this, matching the empty
			// Java parameter list.
			if (cb_setIsNewFalseInPhotoTableCluster == null)
				cb_setIsNewFalseInPhotoTableCluster = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SetIsNewFalseInPhotoTableCluster);
			return cb_setIsNewFalseInPhotoTableCluster;
		}

		static bool n_SetIsNewFalseInPhotoTableCluster (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is looked up without taking ownership, as in the other callbacks.
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetIsNewFalseInPhotoTableCluster ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two Java String parameters and a boolean result, per
		/// (Ljava/lang/String;Ljava/lang/String;)Z.
		/// </summary>
		[Register ("setPhotoThumbNailUrl", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetSetPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetPhotoThumbNailUrl (string? p0, string? p1)
		{
			const string __id = "setPhotoThumbNailUrl.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Each string becomes a new Java string held as a local reference, and both references
			// are freed in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The slots follow parameter order, so p0 must stay first and p1 second to match
				// the Java signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both local references are deleted here whatever the Java call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate for setPhotoThumbNailUrl, created on first request.
		/// </summary>
		static Delegate GetSetPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Four IntPtr values: the environment, the Java this and the two Java string handles.
			if (cb_setPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_);
			return cb_setPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_SetPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies each Java string into a C# string without taking ownership of the handle.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPhotoThumbNailUrl (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Three String parameters in, boolean out, per
		/// (Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z.
		/// </summary>
		[Register ("setPhotoThumbNailUrlBookLayoutPhotoTable", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetSetPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetPhotoThumbNailUrlBookLayoutPhotoTable (string? p0, string? p1, string? p2)
		{
			const string __id = "setPhotoThumbNailUrlBookLayoutPhotoTable.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z";
			// Three new local string references, one per argument, each released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots, matching the three String parameters in order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// All three references are released, even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetSetPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate adds one IntPtr per string, five in total with the environment and the
			// Java this.
			if (cb_setPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_SetPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The strings are read in the same order Java passed them: p0, p1, then p2.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetPhotoThumbNailUrlBookLayoutPhotoTable (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same list-and-int shape as SetHolidayNumber, but it targets the Java method
		/// setVacationNumber.
		/// </summary>
		[Register ("setVacationNumber", "(Ljava/util/ArrayList;I)Z", "GetSetVacationNumber_Ljava_util_ArrayList_IHandler")]
		public virtual unsafe bool SetVacationNumber (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel>? p0, int p1)
		{
			const string __id = "setVacationNumber.(Ljava/util/ArrayList;I)Z";
			// The PhotoModel list becomes a local Java list reference owned by this call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Returns the Java boolean directly, once the two arguments are in place.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Releases the list reference created above.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetSetVacationNumber_Ljava_util_ArrayList_IHandler ()
		{
			// Same delegate shape as the holiday callback: environment, this, list handle and int.
			if (cb_setVacationNumber_Ljava_util_ArrayList_I == null)
				cb_setVacationNumber_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_SetVacationNumber_Ljava_util_ArrayList_I);
			return cb_setVacationNumber_Ljava_util_ArrayList_I;
		}

		static bool n_SetVacationNumber_Ljava_util_ArrayList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java list to the override as an IList<PhotoModel> without taking
			// ownership of its handle.
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel>? p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetVacationNumber (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A single ArrayList of BookPageModel in, boolean out.
		/// </summary>
		[Register ("upDatePageRearrangeData", "(Ljava/util/ArrayList;)Z", "GetUpDatePageRearrangeData_Ljava_util_ArrayList_Handler")]
		public virtual unsafe bool UpDatePageRearrangeData (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookPageModel>? p0)
		{
			const string __id = "upDatePageRearrangeData.(Ljava/util/ArrayList;)Z";
			// Builds the local list reference that the finally block frees.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookPageModel>.ToLocalJniHandle (p0);
			try {
				// One slot, for the list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpDatePageRearrangeData_Ljava_util_ArrayList_Handler ()
		{
			// Three IntPtr values: the environment, the Java this and the list handle.
			if (cb_upDatePageRearrangeData_Ljava_util_ArrayList_ == null)
				cb_upDatePageRearrangeData_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpDatePageRearrangeData_Ljava_util_ArrayList_);
			return cb_upDatePageRearrangeData_Ljava_util_ArrayList_;
		}

		static bool n_UpDatePageRearrangeData_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The handle is wrapped, not owned, so the JNI caller still frees it.
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookPageModel>? p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookPageModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpDatePageRearrangeData (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// One String in, boolean out.
		/// </summary>
		[Register ("updateAutoCreatedBookAsUserCreated", "(Ljava/lang/String;)Z", "GetUpdateAutoCreatedBookAsUserCreated_Ljava_lang_String_Handler")]
		public virtual unsafe bool UpdateAutoCreatedBookAsUserCreated (string? p0)
		{
			const string __id = "updateAutoCreatedBookAsUserCreated.(Ljava/lang/String;)Z";
			// The only new local reference in this method, released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateAutoCreatedBookAsUserCreated_Ljava_lang_String_Handler ()
		{
			// The cached delegate takes the environment, the Java this and one string handle.
			if (cb_updateAutoCreatedBookAsUserCreated_Ljava_lang_String_ == null)
				cb_updateAutoCreatedBookAsUserCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpdateAutoCreatedBookAsUserCreated_Ljava_lang_String_);
			return cb_updateAutoCreatedBookAsUserCreated_Ljava_lang_String_;
		}

		static bool n_UpdateAutoCreatedBookAsUserCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the single Java string before calling the override.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateAutoCreatedBookAsUserCreated (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two String parameters, passed on to the Java method updateBookCoverInfoInBookLayout.
		/// </summary>
		[Register ("updateBookCoverInfoInBookLayout", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetUpdateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool UpdateBookCoverInfoInBookLayout (string? p0, string? p1)
		{
			const string __id = "updateBookCoverInfoInBookLayout.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Two local string references are created, and both are freed below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees both strings after the call or after an exception.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Two string handles follow the environment and the Java this.
			if (cb_updateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_updateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UpdateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_);
			return cb_updateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_UpdateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateBookCoverInfoInBookLayout (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes one BookLayoutPhotosModel. The signature names the Java class by its full path,
		/// and that class must exist under exactly this path.
		/// </summary>
		[Register ("updateBookCoverInfoInBookLayoutPhotostable", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z", "GetUpdateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler")]
		public virtual unsafe bool UpdateBookCoverInfoInBookLayoutPhotostable (global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel? p0)
		{
			const string __id = "updateBookCoverInfoInBookLayoutPhotostable.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A Java object argument is passed by its existing Handle, or by a zero handle when p0
			// is null, which Java sees as null. Because no new local reference is made, there is
			// no try/finally.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate GetUpdateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler ()
		{
			// Three IntPtr values: the environment, the Java this and the model's handle.
			if (cb_updateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ == null)
				cb_updateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpdateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_);
			return cb_updateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		}

		static bool n_UpdateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gets the managed wrapper for the model handle, or null for a zero handle, without
			// taking ownership of it.
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel? p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateBookCoverInfoInBookLayoutPhotostable (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A BookLayoutPhotosModel followed by a String, with a boolean result.
		/// </summary>
		[Register ("updateBookLayOutPhotosTable", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;)Z", "GetUpdateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Handler")]
		public virtual unsafe bool UpdateBookLayOutPhotosTable (global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel? p0, string? p1)
		{
			const string __id = "updateBookLayOutPhotosTable.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;)Z";
			// Only the string needs a new local reference. The model is passed by its handle
			// below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null model is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees just the string reference, because none was created for the model.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Handler ()
		{
			// Delegate shape: environment, this, model handle and string handle.
			if (cb_updateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ == null)
				cb_updateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UpdateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_);
			return cb_updateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_;
		}

		static bool n_UpdateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The model and the string are converted in parameter order before the override is
			// called.
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel? p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateBookLayOutPhotosTable (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two strings, passed to the Java method updateBooklayoutAddphotoinfo.
		/// </summary>
		[Register ("updateBooklayoutAddphotoinfo", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetUpdateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool UpdateBooklayoutAddphotoinfo (string? p0, string? p1)
		{
			const string __id = "updateBooklayoutAddphotoinfo.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Creates two local string references, both released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Returns whatever boolean the Java method produced.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Caches the two-string callback delegate on first use.
			if (cb_updateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_updateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UpdateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_);
			return cb_updateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_UpdateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are read without taking ownership, since the JNI caller frees them.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateBooklayoutAddphotoinfo (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// An ArrayList of BookPageModel, with the same parameter shape as upDatePageRearrangeData
		/// but a different Java target.
		/// </summary>
		[Register ("updateBooklayoutData", "(Ljava/util/ArrayList;)Z", "GetUpdateBooklayoutData_Ljava_util_ArrayList_Handler")]
		public virtual unsafe bool UpdateBooklayoutData (global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookPageModel>? p0)
		{
			const string __id = "updateBooklayoutData.(Ljava/util/ArrayList;)Z";
			// The local list reference is owned here and freed in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookPageModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Invokes updateBooklayoutData with the one list slot.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateBooklayoutData_Ljava_util_ArrayList_Handler ()
		{
			// Three IntPtr values: the environment, the Java this and the list handle.
			if (cb_updateBooklayoutData_Ljava_util_ArrayList_ == null)
				cb_updateBooklayoutData_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpdateBooklayoutData_Ljava_util_ArrayList_);
			return cb_updateBooklayoutData_Ljava_util_ArrayList_;
		}

		static bool n_UpdateBooklayoutData_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java list as an IList<BookPageModel> to the override.
			global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BookPageModel>? p0 = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BookPageModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateBooklayoutData (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback for the Java updateCoverImage method. It caches the delegate in
		/// cb_updateCoverImage_… and returns the same instance on later requests.
		/// </summary>
		static Delegate GetUpdateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Handler ()
		{
			// Same delegate shape as the updateBookLayOutPhotosTable callback: environment, this,
			// model handle and string handle.
			if (cb_updateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ == null)
				cb_updateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UpdateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_);
			return cb_updateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls updateCoverImage through the registered callback. It rebuilds the
		/// model and string arguments and returns the result of UpdateCoverImage.
		/// </summary>
		static bool n_UpdateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The model handle becomes its managed wrapper, or null for a zero handle.
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel? p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string is copied into a C# string, and its handle stays owned by the caller.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call dispatches virtually, so an override of UpdateCoverImage receives the
			// converted arguments.
			bool __ret = __this.UpdateCoverImage (p0, p1);
			return __ret;
		}
#pragma warning restore 0169
	}
}
