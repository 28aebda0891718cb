/*
 * Connects a set of Java query and insert methods on SQLiteHelper to C#, in both directions. Each
 * C# instance method packs its arguments into a stack-allocated JniArgumentValue array and invokes
 * the Java method through _members by its name and JNI signature string. It then wraps the
 * returned handle as a managed list, model or string, or reads it as a bool. For the other
 * direction, each Get...Handler method builds a delegate to its matching n_ method once and caches
 * it in a cb_ field, so Java can call into the managed peer. Each n_ method turns raw JNI handles
 * into managed values, runs the virtual method so a C# override takes effect, and hands the result
 * back to Java as a new local reference or a bool. String arguments become Java local references
 * before the call and are released in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Valsato.App.Storage.Database {
	public partial class SQLiteHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getClusterPhotoForAlbum' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("getClusterPhotoForAlbum", "([Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetClusterPhotoForAlbum_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetClusterPhotoForAlbum (string[] p0)
		{
			// The array is copied to a new Java array here, and after the call it is copied back
			// into p0 in the finally block, so anything the Java method writes into the array's
			// elements shows up in the caller's string[]. A null p0 gives a null array and skips
			// the copy-back.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The try starts only after NewArray succeeds, so the finally block runs only once a
			// Java array exists to copy from and release.
			try {
				// One slot is enough because the Java method takes a single String[] argument,
				// passed by the array's handle.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The name-and-signature string must match the Java method exactly for the method
				// lookup to succeed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClusterPhotoForAlbum.([Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// TransferLocalRef hands the returned local reference to the JavaList wrapper,
				// which becomes responsible for it. The caller gets an IList backed by the Java
				// ArrayList of PhotoModel.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					// The copy-back must come before the delete, because the array handle cannot
					// be read once its local reference is released.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Java reaches this method through the connector name in the Register attribute. The
		/// delegate is created on the first call and stored in the cb_ field, so later calls return
		/// the same instance and the static field keeps it referenced while Java may call through
		/// it.
		/// </summary>
		static Delegate GetGetDateRangeData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// This check takes no lock. Two threads arriving together could each build a delegate,
			// and the last one stored is kept; both wrap the same n_ method.
			if (cb_getDateRangeData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getDateRangeData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDateRangeData_Ljava_lang_String_Ljava_lang_String_);
			return cb_getDateRangeData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls getDateRangeData on an object with a managed peer. It reads both
		/// Java strings into managed strings, calls the virtual GetDateRangeData so any C# override
		/// runs, and converts the returned list for Java.
		/// </summary>
		static IntPtr n_GetDateRangeData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the incoming handles belong to the JNI call frame. The
			// peer lookup only borrows this reference and must not delete it.
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a fresh local reference to a Java list, which Java
			// receives as the native method's return value.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetDateRangeData (p0, p1));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getDateRangeData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getDateRangeData", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetDateRangeData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetDateRangeData (string p0, string p1)
		{
			// Both strings are created before the try. Each becomes a Java local reference that
			// the finally block releases whether the call returns normally or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The slot order follows the Java parameter order: index 0 is the first String and
				// index 1 the second.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDateRangeData.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// From here on, the returned ArrayList of PhotoModel is owned by the wrapper
				// rather than by this method.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument references drops only these JNI handles. Any Java object
				// the method kept hold of stays alive through its own Java references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/valsato/app/storage/Database/SQLiteHelper;", "")]
		public static unsafe global::Com.Valsato.App.Storage.Database.SQLiteHelper GetInstance (global::Android.Content.Context p0)
		{
			// This call is static and its Register connector is empty, so no n_ callback exists
			// and Java cannot reach a C# override of it.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The Context is passed by its existing handle, or as IntPtr.Zero, which Java receives
			// as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StaticMethods invokes on the Java class itself, so no instance is passed, only the
			// argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/valsato/app/storage/Database/SQLiteHelper;", __args);
			// The returned Java SQLiteHelper is converted into its managed peer, which takes over
			// the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type has a bool parameter because a Java boolean arrives as a plain value,
		/// not as a handle.
		/// </summary>
		static Delegate GetGetManualBooksTableDataForBookSelf_ZHandler ()
		{
			if (cb_getManualBooksTableDataForBookSelf_Z == null)
				cb_getManualBooksTableDataForBookSelf_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetManualBooksTableDataForBookSelf_Z);
			return cb_getManualBooksTableDataForBookSelf_Z;
		}

		/// <summary>
		/// Only the this handle needs converting, because p0 already arrives as a managed bool. The
		/// BooksModel list returned by the managed method is turned into a new Java local
		/// reference.
		/// </summary>
		static IntPtr n_GetManualBooksTableDataForBookSelf_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.ToLocalJniHandle (__this.GetManualBooksTableDataForBookSelf (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getManualBooksTableDataForBookSelf' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("getManualBooksTableDataForBookSelf", "(Z)Ljava/util/ArrayList;", "GetGetManualBooksTableDataForBookSelf_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BooksModel> GetManualBooksTableDataForBookSelf (bool p0)
		{
			// No local reference is created for the argument, so unlike the string-taking methods
			// this one needs no try/finally.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The bool is stored by value in the slot and maps to the Java boolean parameter,
			// written Z in the signature.
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getManualBooksTableDataForBookSelf.(Z)Ljava/util/ArrayList;", this, __args);
			// The result wraps the Java ArrayList of BooksModel and owns its local reference.
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate takes five IntPtr inputs: the JNI environment, the Java this, and one
		/// handle each for the Context and the two Strings. The sixth IntPtr is the returned list
		/// handle.
		/// </summary>
		static Delegate GetGetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The Context handle is wrapped as its managed peer and both strings are read into managed
		/// strings, all without taking ownership, before GetOtherAlbumData is called on the peer.
		/// </summary>
		static IntPtr n_GetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetOtherAlbumData (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getOtherAlbumData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getOtherAlbumData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetOtherAlbumData (global::Android.Content.Context p0, string p1, string p2)
		{
			// Only the two strings need freeing. The Context is passed by its existing
			// handle, which this method does not own, so it is not deleted.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// This string is created after native_p1 and outside the try; the finally below
			// releases both.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The Context goes first to match the Java signature order of Context, String,
				// String. A null Context is sent as IntPtr.Zero.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOtherAlbumData.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The ArrayList of PhotoModel is wrapped and owns its local reference. The
				// Context's handle is left untouched.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the two references this method created are released here.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate that lets Java call getPhotoDetail on the managed
		/// peer.
		/// </summary>
		static Delegate GetGetPhotoDetail_Ljava_lang_String_Handler ()
		{
			if (cb_getPhotoDetail_Ljava_lang_String_ == null)
				cb_getPhotoDetail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPhotoDetail_Ljava_lang_String_);
			return cb_getPhotoDetail_Ljava_lang_String_;
		}

		/// <summary>
		/// The result is a single PhotoModel rather than a list, so the general
		/// JNIEnv.ToLocalJniHandle is used instead of JavaList.
		/// </summary>
		static IntPtr n_GetPhotoDetail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed PhotoModel's Java object is returned to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPhotoDetail (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getPhotoDetail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPhotoDetail", "(Ljava/lang/String;)Lcom/valsato/app/models/photos/PhotoModel;", "GetGetPhotoDetail_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Valsato.App.Models.Photos.PhotoModel GetPhotoDetail (string p0)
		{
			// The argument string is the only Java reference this method owns and must free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPhotoDetail.(Ljava/lang/String;)Lcom/valsato/app/models/photos/PhotoModel;", this, __args);
				// A single PhotoModel comes back, so GetObject turns the handle into its managed
				// peer and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate through which Java reaches the managed GetRecentCreatedRowID.
		/// </summary>
		static Delegate GetGetRecentCreatedRowID_Ljava_lang_String_Handler ()
		{
			if (cb_getRecentCreatedRowID_Ljava_lang_String_ == null)
				cb_getRecentCreatedRowID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRecentCreatedRowID_Ljava_lang_String_);
			return cb_getRecentCreatedRowID_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the argument and the result are strings, so no model or list wrapping takes place
		/// in either direction.
		/// </summary>
		static IntPtr n_GetRecentCreatedRowID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result into a new Java String, and that local reference
			// is what Java receives.
			IntPtr __ret = JNIEnv.NewString (__this.GetRecentCreatedRowID (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getRecentCreatedRowID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getRecentCreatedRowID", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetRecentCreatedRowID_Ljava_lang_String_Handler")]
		public virtual unsafe string GetRecentCreatedRowID (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRecentCreatedRowID.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// With TransferLocalRef, GetString reads the Java String into a managed string and
				// releases the returned reference, so the caller holds only the managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that routes Java calls of getSpecificClusterData to the managed
		/// method.
		/// </summary>
		static Delegate GetGetSpecificClusterData_Ljava_lang_String_Handler ()
		{
			if (cb_getSpecificClusterData_Ljava_lang_String_ == null)
				cb_getSpecificClusterData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSpecificClusterData_Ljava_lang_String_);
			return cb_getSpecificClusterData_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is read without taking ownership, and the returned ClustersModel
		/// list is converted into a new Java local reference.
		/// </summary>
		static IntPtr n_GetSpecificClusterData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.ToLocalJniHandle (__this.GetSpecificClusterData (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getSpecificClusterData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSpecificClusterData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetSpecificClusterData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Clusters.ClustersModel> GetSpecificClusterData (string p0)
		{
			// The single string argument becomes a local reference that the finally block frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSpecificClusterData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The wrapper takes ownership of the returned ArrayList of ClustersModel.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that lets Java call the managed GetSpecificDateData.
		/// </summary>
		static Delegate GetGetSpecificDateData_Ljava_lang_String_Handler ()
		{
			if (cb_getSpecificDateData_Ljava_lang_String_ == null)
				cb_getSpecificDateData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSpecificDateData_Ljava_lang_String_);
			return cb_getSpecificDateData_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is read as borrowed, the managed method runs, and its PhotoModel
		/// list goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSpecificDateData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetSpecificDateData (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getSpecificDateData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSpecificDateData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetSpecificDateData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetSpecificDateData (string p0)
		{
			// The argument's local reference is released in the finally block after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSpecificDateData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The returned ArrayList of PhotoModel is wrapped, and the wrapper now owns its
				// reference.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate's int parameter receives the Java int directly, with no handle to convert.
		/// </summary>
		static Delegate GetGetSpecificTypeClusters_IHandler ()
		{
			if (cb_getSpecificTypeClusters_I == null)
				cb_getSpecificTypeClusters_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSpecificTypeClusters_I);
			return cb_getSpecificTypeClusters_I;
		}

		/// <summary>
		/// The int arrives by value, so only the this handle is converted before the managed method
		/// runs. Its ClustersModel list is then returned as a local reference.
		/// </summary>
		static IntPtr n_GetSpecificTypeClusters_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.ToLocalJniHandle (__this.GetSpecificTypeClusters (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getSpecificTypeClusters' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getSpecificTypeClusters", "(I)Ljava/util/ArrayList;", "GetGetSpecificTypeClusters_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Clusters.ClustersModel> GetSpecificTypeClusters (int p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The int is stored by value in the slot as the Java int parameter, written I, so
			// there is nothing to release afterwards.
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSpecificTypeClusters.(I)Ljava/util/ArrayList;", this, __args);
			// The ArrayList of ClustersModel is wrapped, and the wrapper takes its local
			// reference.
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that routes Java calls of getTrayData to the managed peer.
		/// </summary>
		static Delegate GetGetTrayData_Ljava_lang_String_Handler ()
		{
			if (cb_getTrayData_Ljava_lang_String_ == null)
				cb_getTrayData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTrayData_Ljava_lang_String_);
			return cb_getTrayData_Ljava_lang_String_;
		}

		/// <summary>
		/// The string is read without taking ownership, and the BookTrayPhotosModel list from the
		/// managed method is handed to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTrayData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel>.ToLocalJniHandle (__this.GetTrayData (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getTrayData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getTrayData", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetTrayData_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel> GetTrayData (string p0)
		{
			// The string argument becomes a local reference that is freed in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrayData.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
				// The result wraps the Java ArrayList of BookTrayPhotosModel and owns its
				// reference.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.BookTrayPhotos.BookTrayPhotosModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate through which Java calls the managed GetVacationData with a
		/// PhotoModel argument.
		/// </summary>
		static Delegate GetGetVacationData_Lcom_valsato_app_models_photos_PhotoModel_Handler ()
		{
			if (cb_getVacationData_Lcom_valsato_app_models_photos_PhotoModel_ == null)
				cb_getVacationData_Lcom_valsato_app_models_photos_PhotoModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVacationData_Lcom_valsato_app_models_photos_PhotoModel_);
			return cb_getVacationData_Lcom_valsato_app_models_photos_PhotoModel_;
		}

		/// <summary>
		/// Runs when Java calls getVacationData on a managed peer; it returns the managed result
		/// list as a new local reference.
		/// </summary>
		static IntPtr n_GetVacationData_Lcom_valsato_app_models_photos_PhotoModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PhotoModel handle is borrowed, not owned, when it is wrapped as a managed peer
			// for the call.
			global::Com.Valsato.App.Models.Photos.PhotoModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetVacationData (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getVacationData' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.photos.PhotoModel']]"
		[global::Android.Runtime.Register ("getVacationData", "(Lcom/valsato/app/models/photos/PhotoModel;)Ljava/util/ArrayList;", "GetGetVacationData_Lcom_valsato_app_models_photos_PhotoModel_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetVacationData (global::Com.Valsato.App.Models.Photos.PhotoModel p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The model is passed by its existing handle, which this method does not own, so
			// nothing is released afterwards.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getVacationData.(Lcom/valsato/app/models/photos/PhotoModel;)Ljava/util/ArrayList;", this, __args);
			// The returned ArrayList of PhotoModel is wrapped, and the wrapper takes the local
			// reference.
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that lets Java call the managed GetVacationStartDate.
		/// </summary>
		static Delegate GetGetVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_Handler ()
		{
			if (cb_getVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_ == null)
				cb_getVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_);
			return cb_getVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_;
		}

		/// <summary>
		/// The PhotoModel argument is borrowed into a managed peer, and the result goes back as a
		/// list handle, matching the Java signature's ArrayList return.
		/// </summary>
		static IntPtr n_GetVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.Photos.PhotoModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Photos.PhotoModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.GetVacationStartDate (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getVacationStartDate' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.photos.PhotoModel']]"
		[global::Android.Runtime.Register ("getVacationStartDate", "(Lcom/valsato/app/models/photos/PhotoModel;)Ljava/util/ArrayList;", "GetGetVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> GetVacationStartDate (global::Com.Valsato.App.Models.Photos.PhotoModel p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// This uses the same argument handling as GetVacationData: the model handle is
			// borrowed, or IntPtr.Zero is sent for null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getVacationStartDate.(Lcom/valsato/app/models/photos/PhotoModel;)Ljava/util/ArrayList;", this, __args);
			// The result is a list of PhotoModel, as the Java signature declares, not a single
			// date value.
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns bool because the Java method returns boolean, written Z, rather
		/// than an object handle.
		/// </summary>
		static Delegate GetInsertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_Handler ()
		{
			if (cb_insertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_ == null)
				cb_insertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InsertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_);
			return cb_insertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_;
		}

		/// <summary>
		/// The BookLayoutsModel handle is borrowed into a managed peer. The bool from the managed
		/// method goes straight back to Java with no reference to create.
		/// </summary>
		static bool n_InsertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InsertBooklayoutData (p0);
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='insertBooklayoutData' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.bookLayouts.BookLayoutsModel']]"
		[global::Android.Runtime.Register ("insertBooklayoutData", "(Lcom/valsato/app/models/bookLayouts/BookLayoutsModel;)Z", "GetInsertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_Handler")]
		public virtual unsafe bool InsertBooklayoutData (global::Com.Valsato.App.Models.BookLayouts.BookLayoutsModel p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null model is sent as IntPtr.Zero. No reference is created here, so none needs
			// freeing.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeVirtualBooleanMethod returns the Java boolean as a C# bool, so there is no
			// handle to wrap or release.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("insertBooklayoutData.(Lcom/valsato/app/models/bookLayouts/BookLayoutsModel;)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate through which Java reaches the managed InsertBooklayoutPhotosData.
		/// </summary>
		static Delegate GetInsertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler ()
		{
			if (cb_insertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ == null)
				cb_insertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InsertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_);
			return cb_insertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		}

		/// <summary>
		/// Called from Java for insertBooklayoutPhotosData. The BookLayoutPhotosModel handle is
		/// borrowed into a managed peer, and the bool returned by InsertBooklayoutPhotosData on the
		/// peer is passed back directly.
		/// </summary>
		static bool n_InsertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.BookLayoutPhotosModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InsertBooklayoutPhotosData (p0);
			return __ret;
		}
#pragma warning restore 0169
	}
}
