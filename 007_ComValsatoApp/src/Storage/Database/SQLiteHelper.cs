// Target framework: MonoAndroid,Version=v8.1
// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']"
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Storage.Database {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']"
	public partial class SQLiteHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {
#pragma warning disable 0169
		/// <summary>
		/// Exposes a Java SQLiteOpenHelper subclass to managed code by pairing each of its Java
		/// methods with a managed member and a callback. Managed calls go out through the public
		/// virtual members. These build JNI arguments, call the Java method through _members by its
		/// name-and-signature id, and wrap the returned handle. Java calls come in through the
		/// static n_ callbacks, which find the managed peer for the Java this-handle and call the
		/// same virtual member, so a managed override is reached from either side. Each
		/// Get...Handler method wraps its callback in a delegate on first use and caches it in a
		/// cb_ field.
		/// </summary>
		static Delegate GetGetCorruptDataHandler ()
		{
			// The first request wraps n_GetCorruptData in a delegate and stores it in
			// cb_getCorruptData, and every later request returns the stored one. Because the
			// delegate sits in a static field, it stays reachable, so the garbage collector cannot
			// reclaim it while native code may still call through it.
			if (cb_getCorruptData == null)
				cb_getCorruptData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCorruptData);
			return cb_getCorruptData;
		}

		/// <summary>
		/// Runs when Java code calls getCorruptData on an object that has a managed peer. jnienv is
		/// the calling thread's JNI environment and native__this is the Java object's handle. The
		/// IntPtr returned is a raw JNI reference that Java receives as the ArrayList result.
		/// </summary>
		static IntPtr n_GetCorruptData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-handle belongs to the calling Java frame.
			// GetObject looks up the managed peer for it but must not delete that reference, or
			// the caller would be left holding a freed handle.
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the property, rather than the Java method, lets a managed subclass that
			// overrides CorruptData answer the Java call. ToLocalJniHandle turns the managed list
			// into a local reference that goes back to Java, which then owns it.
			return JavaList<string>.ToLocalJniHandle (__this.CorruptData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getCorruptData' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string> CorruptData {
			// The attribute links the Java name getCorruptData, its JNI signature and the handler
			// getter GetGetCorruptDataHandler. The getter is named here only as a string, so it
			// must match the static method's name exactly or the Java method cannot be bound to
			// its managed callback.
			[Register ("getCorruptData", "()Ljava/util/ArrayList;", "GetGetCorruptDataHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature. For example,
				// "()Ljava/util/ArrayList;" reads as no parameters returning an ArrayList.
				// _members uses the id to find the Java method, so any mismatch with the Java
				// class makes the lookup fail at runtime.
				const string __id = "getCorruptData.()Ljava/util/ArrayList;";
				// The arguments pointer is null because the method takes none. TransferLocalRef
				// hands the returned local reference to JavaList<string>.FromJniHandle, which
				// takes over releasing it. The caller gets an IList<string> wrapping the Java
				// list.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetDefaultInsertPhotosTableHandler ()
		{
			// Same lazy caching as GetGetCorruptDataHandler, but the delegate type Func<IntPtr,
			// IntPtr, bool> returns a JNI boolean directly instead of an object handle.
			if (cb_getDefaultInsertPhotosTable == null)
				cb_getDefaultInsertPhotosTable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDefaultInsertPhotosTable);
			return cb_getDefaultInsertPhotosTable;
		}

		static bool n_GetDefaultInsertPhotosTable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No handle conversion is needed here. A bool crosses JNI as a primitive, so the
			// property value is returned as is and nothing has to be released.
			return __this.DefaultInsertPhotosTable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getDefaultInsertPhotosTable' and count(parameter)=0]"
		public virtual unsafe bool DefaultInsertPhotosTable {
			// The signature "()Z" means no parameters and a Java boolean result, which maps to
			// this property's managed bool.
			[Register ("getDefaultInsertPhotosTable", "()Z", "GetGetDefaultInsertPhotosTableHandler")]
			get {
				const string __id = "getDefaultInsertPhotosTable.()Z";
				// InvokeVirtualBooleanMethod returns the primitive directly, so unlike the list
				// getters there is no local reference to take ownership of.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetDuplicateNumberHandler ()
		{
			if (cb_getDuplicateNumber == null)
				cb_getDuplicateNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDuplicateNumber);
			return cb_getDuplicateNumber;
		}

		static IntPtr n_GetDuplicateNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Same peer lookup as n_GetCorruptData, but the list handed back to Java holds
			// PhotoModel peers rather than strings.
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.DuplicateNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getDuplicateNumber' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> DuplicateNumber {
			// The JNI signature names only ArrayList, with no element type, so the PhotoModel
			// element type is carried solely by this managed declaration. Nothing in the signature
			// checks what the Java list actually holds.
			[Register ("getDuplicateNumber", "()Ljava/util/ArrayList;", "GetGetDuplicateNumberHandler")]
			get {
				const string __id = "getDuplicateNumber.()Ljava/util/ArrayList;";
				// Entries are converted to PhotoModel peers as they are read through the returned
				// list, not all at once here.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetHolidayNumberHandler ()
		{
			if (cb_getHolidayNumber == null)
				cb_getHolidayNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHolidayNumber);
			return cb_getHolidayNumber;
		}

		static IntPtr n_GetHolidayNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.HolidayNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getHolidayNumber' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> HolidayNumber {
			// Every parameterless getter in this class follows one naming rule: the Java name
			// carries a "get" prefix and the managed property drops it, so getHolidayNumber
			// becomes HolidayNumber.
			[Register ("getHolidayNumber", "()Ljava/util/ArrayList;", "GetGetHolidayNumberHandler")]
			get {
				const string __id = "getHolidayNumber.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetHomeLocationHandler ()
		{
			if (cb_getHomeLocation == null)
				cb_getHomeLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHomeLocation);
			return cb_getHomeLocation;
		}

		/// <summary>
		/// Like the other getters, this callback receives only the environment and the this-handle,
		/// because getHomeLocation has no parameters.
		/// </summary>
		static IntPtr n_GetHomeLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.HomeLocation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getHomeLocation' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> HomeLocation {
			[Register ("getHomeLocation", "()Ljava/util/ArrayList;", "GetGetHomeLocationHandler")]
			get {
				const string __id = "getHomeLocation.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetNewPhotoForClusterHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetNewPhotoForCluster so that an exception
			// thrown by a managed override is passed to the runtime's handler rather than
			// unwinding through the native frames of the Java caller.
			if (cb_getNewPhotoForCluster == null)
				cb_getNewPhotoForCluster = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewPhotoForCluster);
			return cb_getNewPhotoForCluster;
		}

		static IntPtr n_GetNewPhotoForCluster (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.NewPhotoForCluster);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getNewPhotoForCluster' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> NewPhotoForCluster {
			[Register ("getNewPhotoForCluster", "()Ljava/util/ArrayList;", "GetGetNewPhotoForClusterHandler")]
			get {
				const string __id = "getNewPhotoForCluster.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetUniqueDatesFromPhotoTableHandler ()
		{
			if (cb_getUniqueDatesFromPhotoTable == null)
				cb_getUniqueDatesFromPhotoTable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueDatesFromPhotoTable);
			return cb_getUniqueDatesFromPhotoTable;
		}

		static IntPtr n_GetUniqueDatesFromPhotoTable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each managed string in the list becomes a java.lang.String on the Java side when the
			// list is converted into a local handle.
			return JavaList<string>.ToLocalJniHandle (__this.UniqueDatesFromPhotoTable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getUniqueDatesFromPhotoTable' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string> UniqueDatesFromPhotoTable {
			[Register ("getUniqueDatesFromPhotoTable", "()Ljava/util/ArrayList;", "GetGetUniqueDatesFromPhotoTableHandler")]
			get {
				const string __id = "getUniqueDatesFromPhotoTable.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetUniqueLATLONGFromPhotoTableHandler ()
		{
			if (cb_getUniqueLATLONGFromPhotoTable == null)
				cb_getUniqueLATLONGFromPhotoTable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueLATLONGFromPhotoTable);
			return cb_getUniqueLATLONGFromPhotoTable;
		}

		static IntPtr n_GetUniqueLATLONGFromPhotoTable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.UniqueLATLONGFromPhotoTable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getUniqueLATLONGFromPhotoTable' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> UniqueLATLONGFromPhotoTable {
			// Only the strings in the Register attribute and in the id must match the Java method.
			// The managed name itself is free, and here it keeps the Java casing of
			// getUniqueLATLONGFromPhotoTable after dropping "get".
			[Register ("getUniqueLATLONGFromPhotoTable", "()Ljava/util/ArrayList;", "GetGetUniqueLATLONGFromPhotoTableHandler")]
			get {
				const string __id = "getUniqueLATLONGFromPhotoTable.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetUniqueYearFromPhotoTableHandler ()
		{
			if (cb_getUniqueYearFromPhotoTable == null)
				cb_getUniqueYearFromPhotoTable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueYearFromPhotoTable);
			return cb_getUniqueYearFromPhotoTable;
		}

		static IntPtr n_GetUniqueYearFromPhotoTable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The elements are Java.Lang.Integer objects rather than int, because a Java ArrayList
			// holds only objects. Callers read the numeric value with IntValue().
			return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.UniqueYearFromPhotoTable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getUniqueYearFromPhotoTable' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> UniqueYearFromPhotoTable {
			[Register ("getUniqueYearFromPhotoTable", "()Ljava/util/ArrayList;", "GetGetUniqueYearFromPhotoTableHandler")]
			get {
				const string __id = "getUniqueYearFromPhotoTable.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetVacationNumberHandler ()
		{
			if (cb_getVacationNumber == null)
				cb_getVacationNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVacationNumber);
			return cb_getVacationNumber;
		}

		static IntPtr n_GetVacationNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.VacationNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='getVacationNumber' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> VacationNumber {
			[Register ("getVacationNumber", "()Ljava/util/ArrayList;", "GetGetVacationNumberHandler")]
			get {
				// VacationNumber is the last of the parameterless getters. All of them call
				// InvokeVirtualObjectMethod and wrap the result with TransferLocalRef, except
				// DefaultInsertPhotosTable, which returns a primitive.
				const string __id = "getVacationNumber.()Ljava/util/ArrayList;";
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetCheckAlrezaPhotoExists_Ljava_lang_String_Handler ()
		{
			// In Func<IntPtr, IntPtr, IntPtr, bool>, the third IntPtr is the handle of the Java
			// String argument and bool is the JNI boolean result.
			if (cb_checkAlrezaPhotoExists_Ljava_lang_String_ == null)
				cb_checkAlrezaPhotoExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckAlrezaPhotoExists_Ljava_lang_String_);
			return cb_checkAlrezaPhotoExists_Ljava_lang_String_;
		}

		static bool n_CheckAlrezaPhotoExists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is read into a managed string. DoNotTransfer leaves the
			// caller's reference alive, since that argument reference belongs to the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual method means an override in a managed subclass also
			// answers calls that come from Java.
			bool __ret = __this.CheckAlrezaPhotoExists (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='checkAlrezaPhotoExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkAlrezaPhotoExists", "(Ljava/lang/String;)Z", "GetCheckAlrezaPhotoExists_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckAlrezaPhotoExists (string p0)
		{
			const string __id = "checkAlrezaPhotoExists.(Ljava/lang/String;)Z";
			// NewString creates a Java string and a local reference to it. That reference has to
			// be freed, which the finally block does even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc reserves exactly one argument slot, matching the single String in
				// "(Ljava/lang/String;)Z". The slot count and order must follow the signature, or
				// the Java method reads the wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// _members calls the method virtually when this is exactly SQLiteHelper. When this
				// is a managed subclass, it calls SQLiteHelper's Java method non-virtually, so an
				// override that calls base does not loop back into itself through Java.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				// The reference is freed after the call returns or throws. Skipping this would
				// leak one local reference per call, and JNI limits how many local references a
				// native frame may hold.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetCheckExistsAlbumCluster_Ljava_lang_String_IHandler ()
		{
			// The delegate's parameters are the environment, the this-handle, the string handle
			// and the int passed as a plain value. The last IntPtr is the handle of the returned
			// ClustersModel.
			if (cb_checkExistsAlbumCluster_Ljava_lang_String_I == null)
				cb_checkExistsAlbumCluster_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CheckExistsAlbumCluster_Ljava_lang_String_I);
			return cb_checkExistsAlbumCluster_Ljava_lang_String_I;
		}

		static IntPtr n_CheckExistsAlbumCluster_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle makes a new local reference to the returned ClustersModel's
			// Java object for the Java caller to receive.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CheckExistsAlbumCluster (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='checkExistsAlbumCluster' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("checkExistsAlbumCluster", "(Ljava/lang/String;I)Lcom/valsato/app/models/clusters/ClustersModel;", "GetCheckExistsAlbumCluster_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Valsato.App.Models.Clusters.ClustersModel CheckExistsAlbumCluster (string p0, int p1)
		{
			// The signature "(Ljava/lang/String;I)Lcom/valsato/app/models/clusters/ClustersModel;"
			// lists a String, then an int, and returns a ClustersModel. The managed method
			// therefore takes (string, int) in that order.
			const string __id = "checkExistsAlbumCluster.(Ljava/lang/String;I)Lcom/valsato/app/models/clusters/ClustersModel;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int goes into its slot by value; only the string argument needed a JNI
				// reference.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the result's local reference to GetObject. GetObject
				// returns a ClustersModel peer for it and takes responsibility for the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Clusters.ClustersModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetCheckExistsCluster_Ljava_lang_String_IHandler ()
		{
			if (cb_checkExistsCluster_Ljava_lang_String_I == null)
				cb_checkExistsCluster_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CheckExistsCluster_Ljava_lang_String_I);
			return cb_checkExistsCluster_Ljava_lang_String_I;
		}

		static IntPtr n_CheckExistsCluster_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CheckExistsCluster (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='checkExistsCluster' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("checkExistsCluster", "(Ljava/lang/String;I)Lcom/valsato/app/models/clusters/ClustersModel;", "GetCheckExistsCluster_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Valsato.App.Models.Clusters.ClustersModel CheckExistsCluster (string p0, int p1)
		{
			// CheckExistsCluster has the same parameter and return types as
			// CheckExistsAlbumCluster. Only the Java method name in the id and in the Register
			// attribute differs, so the two are easy to confuse when editing either one.
			const string __id = "checkExistsCluster.(Ljava/lang/String;I)Lcom/valsato/app/models/clusters/ClustersModel;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Clusters.ClustersModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetCheckExistsTrayData_Ljava_lang_String_Handler ()
		{
			if (cb_checkExistsTrayData_Ljava_lang_String_ == null)
				cb_checkExistsTrayData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckExistsTrayData_Ljava_lang_String_);
			return cb_checkExistsTrayData_Ljava_lang_String_;
		}

		static bool n_CheckExistsTrayData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckExistsTrayData (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='checkExistsTrayData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkExistsTrayData", "(Ljava/lang/String;)Z", "GetCheckExistsTrayData_Ljava_lang_String_Handler")]
		public virtual unsafe bool CheckExistsTrayData (string p0)
		{
			const string __id = "checkExistsTrayData.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetDeDupCluster_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			// Action is used instead of Func because the Java method returns void, so the callback
			// has no result to hand back.
			if (cb_deDupCluster_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_deDupCluster_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_DeDupCluster_Ljava_lang_String_Ljava_lang_String_I);
			return cb_deDupCluster_Ljava_lang_String_Ljava_lang_String_I;
		}

		static void n_DeDupCluster_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both string handles are converted before the call, and p0, p1, p2 are passed in the
			// same order as the Java parameters.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DeDupCluster (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='deDupCluster' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("deDupCluster", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetDeDupCluster_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void DeDupCluster (string p0, string p1, int p2)
		{
			// The signature "(Ljava/lang/String;Ljava/lang/String;I)V" means two Strings, then an
			// int, and no result.
			const string __id = "deDupCluster.(Ljava/lang/String;Ljava/lang/String;I)V";
			// Both Java strings are created before the try block, and the finally block releases
			// each of them.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots hold the two string references and the int, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// There is one DeleteLocalRef here for each NewString above; adding a string
				// parameter means adding both calls.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetDeleteBook_Ljava_lang_String_Handler ()
		{
			if (cb_deleteBook_Ljava_lang_String_ == null)
				cb_deleteBook_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteBook_Ljava_lang_String_);
			return cb_deleteBook_Ljava_lang_String_;
		}

		static bool n_DeleteBook_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteBook (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='deleteBook' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteBook", "(Ljava/lang/String;)Z", "GetDeleteBook_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteBook (string p0)
		{
			// The Java boolean result is returned unchanged; what true or false signals is decided
			// by the Java method.
			const string __id = "deleteBook.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetDeleteBookLayoutPhotosData_Ljava_lang_String_Handler ()
		{
			if (cb_deleteBookLayoutPhotosData_Ljava_lang_String_ == null)
				cb_deleteBookLayoutPhotosData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteBookLayoutPhotosData_Ljava_lang_String_);
			return cb_deleteBookLayoutPhotosData_Ljava_lang_String_;
		}

		static bool n_DeleteBookLayoutPhotosData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// When Java calls deleteBookLayoutPhotosData, this line runs the managed method, so a
			// managed override receives the argument already converted to a string.
			bool __ret = __this.DeleteBookLayoutPhotosData (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='deleteBookLayoutPhotosData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteBookLayoutPhotosData", "(Ljava/lang/String;)Z", "GetDeleteBookLayoutPhotosData_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteBookLayoutPhotosData (string p0)
		{
			const string __id = "deleteBookLayoutPhotosData.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetDeleteBookLayoutTextData_Ljava_lang_String_Handler ()
		{
			if (cb_deleteBookLayoutTextData_Ljava_lang_String_ == null)
				cb_deleteBookLayoutTextData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteBookLayoutTextData_Ljava_lang_String_);
			return cb_deleteBookLayoutTextData_Ljava_lang_String_;
		}

		static bool n_DeleteBookLayoutTextData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteBookLayoutTextData (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='deleteBookLayoutTextData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteBookLayoutTextData", "(Ljava/lang/String;)Z", "GetDeleteBookLayoutTextData_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteBookLayoutTextData (string p0)
		{
			// The id differs from the one in DeleteBookLayoutPhotosData only by the method name.
			// Copying one method to make another requires changing both this id and the Register
			// attribute.
			const string __id = "deleteBookLayoutTextData.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetDeletePhotoFromBook_Ljava_lang_String_Handler ()
		{
			if (cb_deletePhotoFromBook_Ljava_lang_String_ == null)
				cb_deletePhotoFromBook_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeletePhotoFromBook_Ljava_lang_String_);
			return cb_deletePhotoFromBook_Ljava_lang_String_;
		}

		static bool n_DeletePhotoFromBook_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeletePhotoFromBook (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/method[@name='deletePhotoFromBook' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deletePhotoFromBook", "(Ljava/lang/String;)Z", "GetDeletePhotoFromBook_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeletePhotoFromBook (string p0)
		{
			// DeletePhotoFromBook is the last of the six one-string, boolean-result methods, with
			// CheckAlrezaPhotoExists, CheckExistsTrayData, DeleteBook, DeleteBookLayoutPhotosData
			// and DeleteBookLayoutTextData. All six share the same argument setup and cleanup, so
			// a change to that pattern has to be made in each.
			const string __id = "deletePhotoFromBook.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				// As in the other methods, the string reference is released whether
				// deletePhotoFromBook returns normally or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
