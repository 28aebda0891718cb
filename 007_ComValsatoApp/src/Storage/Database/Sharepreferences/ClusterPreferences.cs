/*
 * Lets managed code call a Java class over JNI to read, store and reset a set of values: getters
 * for a boolean, two doubles, a long and a string; store methods taking two doubles, a boolean or
 * a string; and three reset methods. Each managed member looks up a Java method by its
 * "name.signature" key in the shared _members table and invokes it on this object's Java handle,
 * converting arguments and results. Each n_ method is the reverse path: Java calls it on a managed
 * subclass, and it finds the wrapper and calls the virtual member. A constructor must bind the
 * Java handle before any member is called, because every call targets that handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Storage.Database.Sharepreferences {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']"
	[global::Android.Runtime.Register ("com/valsato/app/storage/Database/sharepreferences/ClusterPreferences", DoNotGenerateAcw=true)]
	public class ClusterPreferences : global::Java.Lang.Object {
		/// <summary>
		/// Shared per-type table keyed by the JNI class name. It resolves the Java class once and
		/// caches method IDs under the __id strings used below, so each lookup after the first one
		/// for a method is a cache hit.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/storage/Database/sharepreferences/ClusterPreferences", typeof (ClusterPreferences));

		/// <summary>
		/// Raw JNI class reference from the cached peer type, for callers that need the jclass
		/// itself rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base Java.Lang.Object machinery use this class's member table instead of its
		/// own when it resolves and invokes members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type
		/// these bindings were declared for. Calls on instances whose managed type differs are
		/// dispatched with that in mind.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected ClusterPreferences (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/constructor[@name='ClusterPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ClusterPreferences (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the wrapper is being built for a Java object that
			// already exists; creating a second Java instance would then orphan the first, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Context is passed to Java as a null reference rather than failing on the
			// managed side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for GetType(), so a managed subclass gets its own Java
			// class, without running the Java constructor yet.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Binds the handle before FinishCreateInstance so that any Java code run during
			// construction that calls back into managed code finds this wrapper; TransferLocalRef
			// hands the local reference to the wrapper, which releases it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor matching "(Landroid/content/Context;)V" on the object
			// allocated above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the getAppInt callback, built lazily on first request so repeated
		/// registrations reuse one delegate.
		/// </summary>
		static Delegate cb_getAppInt;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AppInt; the runtime calls it when it registers native
		/// methods for a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetAppIntHandler ()
		{
			if (cb_getAppInt == null)
				cb_getAppInt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAppInt);
			return cb_getAppInt;
		}

		static bool n_GetAppInt (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call frame; GetObject returns
			// the existing managed wrapper for that Java object.
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override's value is what Java receives.
			return __this.AppInt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='getAppInt' and count(parameter)=0]"
		public virtual unsafe bool AppInt {
			// "()Z" is the JNI signature for no parameters returning boolean; the third argument
			// names the handler factory above.
			[Register ("getAppInt", "()Z", "GetGetAppIntHandler")]
			get {
				// The cache key combines the Java method name and signature, so overloads of the
				// same name would not collide.
				const string __id = "getAppInt.()Z";
				try {
					// The Java boolean comes back as a C# bool with no further conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy-delegate pattern as cb_getAppInt, for the double-returning getHomeLatitude.
		/// </summary>
		static Delegate cb_getHomeLatitude;
#pragma warning disable 0169
		static Delegate GetGetHomeLatitudeHandler ()
		{
			if (cb_getHomeLatitude == null)
				cb_getHomeLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHomeLatitude);
			return cb_getHomeLatitude;
		}

		static double n_GetHomeLatitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HomeLatitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='getHomeLatitude' and count(parameter)=0]"
		public virtual unsafe double HomeLatitude {
			// "()D" means no parameters and a Java double, which maps directly to C# double.
			[Register ("getHomeLatitude", "()D", "GetGetHomeLatitudeHandler")]
			get {
				const string __id = "getHomeLatitude.()D";
				try {
					// A primitive result, so no JNI reference is created and none needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getHomeLongitude;
#pragma warning disable 0169
		static Delegate GetGetHomeLongitudeHandler ()
		{
			if (cb_getHomeLongitude == null)
				cb_getHomeLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHomeLongitude);
			return cb_getHomeLongitude;
		}

		static double n_GetHomeLongitude (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the existing wrapper, as for the other callbacks, before reading the
			// virtual HomeLongitude property.
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HomeLongitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='getHomeLongitude' and count(parameter)=0]"
		public virtual unsafe double HomeLongitude {
			[Register ("getHomeLongitude", "()D", "GetGetHomeLongitudeHandler")]
			get {
				const string __id = "getHomeLongitude.()D";
				try {
					// Same call shape as HomeLatitude, differing only in the method key.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getStartVacationDate;
#pragma warning disable 0169
		static Delegate GetGetStartVacationDateHandler ()
		{
			if (cb_getStartVacationDate == null)
				cb_getStartVacationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartVacationDate);
			return cb_getStartVacationDate;
		}

		static long n_GetStartVacationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartVacationDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='getStartVacationDate' and count(parameter)=0]"
		public virtual unsafe long StartVacationDate {
			// "()J" is a Java long, a 64-bit value that maps to C# long.
			[Register ("getStartVacationDate", "()J", "GetGetStartVacationDateHandler")]
			get {
				const string __id = "getStartVacationDate.()J";
				try {
					// Returned as is; no conversion is applied.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getStartWeekendDate;
#pragma warning disable 0169
		static Delegate GetGetStartWeekendDateHandler ()
		{
			if (cb_getStartWeekendDate == null)
				cb_getStartWeekendDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartWeekendDate);
			return cb_getStartWeekendDate;
		}

		/// <summary>
		/// Callback for getStartWeekendDate; unlike the primitive getters, it has to return a JNI
		/// reference.
		/// </summary>
		static IntPtr n_GetStartWeekendDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a new Java string reference, which is
			// returned to the Java caller as its result.
			return JNIEnv.NewString (__this.StartWeekendDate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='getStartWeekendDate' and count(parameter)=0]"
		public virtual unsafe string StartWeekendDate {
			[Register ("getStartWeekendDate", "()Ljava/lang/String;", "GetGetStartWeekendDateHandler")]
			get {
				const string __id = "getStartWeekendDate.()Ljava/lang/String;";
				try {
					// The Java String comes back as a JNI object reference that must be converted
					// and released.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and, with
					// TransferLocalRef, frees the local reference; a null Java result yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_resetHomeLocation;
#pragma warning disable 0169
		static Delegate GetResetHomeLocationHandler ()
		{
			if (cb_resetHomeLocation == null)
				cb_resetHomeLocation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetHomeLocation);
			return cb_resetHomeLocation;
		}

		/// <summary>
		/// Java-to-managed entry for resetHomeLocation; it has no arguments to convert, so it only
		/// finds the wrapper and calls the virtual method.
		/// </summary>
		static void n_ResetHomeLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetHomeLocation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='resetHomeLocation' and count(parameter)=0]"
		[Register ("resetHomeLocation", "()V", "GetResetHomeLocationHandler")]
		public virtual unsafe void ResetHomeLocation ()
		{
			const string __id = "resetHomeLocation.()V";
			try {
				// null arguments matches the "()V" signature: no parameters and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_resetStartVacationDate;
#pragma warning disable 0169
		static Delegate GetResetStartVacationDateHandler ()
		{
			if (cb_resetStartVacationDate == null)
				cb_resetStartVacationDate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetStartVacationDate);
			return cb_resetStartVacationDate;
		}

		static void n_ResetStartVacationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetStartVacationDate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='resetStartVacationDate' and count(parameter)=0]"
		[Register ("resetStartVacationDate", "()V", "GetResetStartVacationDateHandler")]
		public virtual unsafe void ResetStartVacationDate ()
		{
			const string __id = "resetStartVacationDate.()V";
			try {
				// Same no-argument void call as ResetHomeLocation, with its own method key.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_resetStartWeekendDate;
#pragma warning disable 0169
		static Delegate GetResetStartWeekendDateHandler ()
		{
			if (cb_resetStartWeekendDate == null)
				cb_resetStartWeekendDate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetStartWeekendDate);
			return cb_resetStartWeekendDate;
		}

		static void n_ResetStartWeekendDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetStartWeekendDate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='resetStartWeekendDate' and count(parameter)=0]"
		[Register ("resetStartWeekendDate", "()V", "GetResetStartWeekendDateHandler")]
		public virtual unsafe void ResetStartWeekendDate ()
		{
			const string __id = "resetStartWeekendDate.()V";
			try {
				// Same no-argument void call, keyed to resetStartWeekendDate.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_storeHomeLocation_DD;
#pragma warning disable 0169
		static Delegate GetStoreHomeLocation_DDHandler ()
		{
			if (cb_storeHomeLocation_DD == null)
				cb_storeHomeLocation_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_StoreHomeLocation_DD);
			return cb_storeHomeLocation_DD;
		}

		/// <summary>
		/// The two Java doubles arrive as plain C# doubles in signature order and are passed to the
		/// virtual method unchanged.
		/// </summary>
		static void n_StoreHomeLocation_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StoreHomeLocation (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='storeHomeLocation' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("storeHomeLocation", "(DD)V", "GetStoreHomeLocation_DDHandler")]
		public virtual unsafe void StoreHomeLocation (double p0, double p1)
		{
			const string __id = "storeHomeLocation.(DD)V";
			try {
				// The argument block lives on the stack for this call only; its length and order
				// must match "(DD)V", p0 first and p1 second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_storeInIt_Z;
#pragma warning disable 0169
		static Delegate GetStoreInIt_ZHandler ()
		{
			if (cb_storeInIt_Z == null)
				cb_storeInIt_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_StoreInIt_Z);
			return cb_storeInIt_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to a C# bool.
		/// </summary>
		static void n_StoreInIt_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StoreInIt (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='storeInIt' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("storeInIt", "(Z)V", "GetStoreInIt_ZHandler")]
		public virtual unsafe void StoreInIt (bool p0)
		{
			const string __id = "storeInIt.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single boolean argument, matching "(Z)V".
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_storeStartVacationDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStoreStartVacationDate_Ljava_lang_String_Handler ()
		{
			if (cb_storeStartVacationDate_Ljava_lang_String_ == null)
				cb_storeStartVacationDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StoreStartVacationDate_Ljava_lang_String_);
			return cb_storeStartVacationDate_Ljava_lang_String_;
		}

		static void n_StoreStartVacationDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string; DoNotTransfer leaves that
			// reference with the Java caller, and a null reference gives a null string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StoreStartVacationDate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='storeStartVacationDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("storeStartVacationDate", "(Ljava/lang/String;)V", "GetStoreStartVacationDate_Ljava_lang_String_Handler")]
		public virtual unsafe void StoreStartVacationDate (string p0)
		{
			const string __id = "storeStartVacationDate.(Ljava/lang/String;)V";
			// Created before the try so the finally can release it; a null p0 is passed to Java as
			// a null reference.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference even when the Java call throws, since local
				// references are limited per JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_storeStartWeekendDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStoreStartWeekendDate_Ljava_lang_String_Handler ()
		{
			if (cb_storeStartWeekendDate_Ljava_lang_String_ == null)
				cb_storeStartWeekendDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StoreStartWeekendDate_Ljava_lang_String_);
			return cb_storeStartWeekendDate_Ljava_lang_String_;
		}

		static void n_StoreStartWeekendDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.Sharepreferences.ClusterPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string conversion as the vacation-date callback, for storeStartWeekendDate.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StoreStartWeekendDate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.storage.Database.sharepreferences']/class[@name='ClusterPreferences']/method[@name='storeStartWeekendDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("storeStartWeekendDate", "(Ljava/lang/String;)V", "GetStoreStartWeekendDate_Ljava_lang_String_Handler")]
		public virtual unsafe void StoreStartWeekendDate (string p0)
		{
			const string __id = "storeStartWeekendDate.(Ljava/lang/String;)V";
			// A new local reference that belongs to this call and is freed in the finally below.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The reference is freed on every exit from the call, normal or by exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
