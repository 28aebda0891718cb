/*
 * Wraps a Java object of class com/valsato/app/core/OutputJson so that managed code can read and
 * write its fields and call its methods through JNI. Each property and method forwards through the
 * shared static _members table, which finds Java members by name and JNI signature. Each Java
 * method also has a static n_ entry point and a delegate created on first use. Both are named in
 * the method's Register attribute, so a managed subclass that overrides the method is reached when
 * Java calls it. The Activity constructor creates a new Java object. The protected handle
 * constructor only wraps an object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Core
{
    /// <summary>
    /// Peer for the Java class com/valsato/app/core/OutputJson. DoNotGenerateAcw means no Java
    /// wrapper class is emitted for this type. The Java class must already exist in the app under
    /// exactly this name, or the first member access fails at runtime. Implementing
    /// IOnSaveResultListener lets an instance be passed wherever the Java side expects that
    /// listener.
    /// </summary>
    [global::Android.Runtime.Register ("com/valsato/app/core/OutputJson", DoNotGenerateAcw=true)]
    public class OutputJson : global::Java.Lang.Object, global::Com.Valsato.App.HelperClass.ViewTOScreenshot.IOnSaveResultListener {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='coverPrintHeight']"
        [Register ("coverPrintHeight")]
        public float CoverPrintHeight {
            get {
                // The key is the field name, a dot, then the JNI type code. F means Java float, so
                // this reads the float field coverPrintHeight of the Java object behind this
                // instance. If the code does not match the Java field's type, the lookup fails at
                // runtime.
                return _members.InstanceFields.GetSingleValue ("coverPrintHeight.F", this);
            }
            set {
				// Writes straight into the Java field. Nothing is kept on the managed side, so the
				// next get returns whatever Java holds, including later changes made by Java code.
				_members.InstanceFields.SetValue ("coverPrintHeight.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='coverPrintWidth']"
        [Register ("coverPrintWidth")]
        public float CoverPrintWidth {
            get {
                // Same float-field pattern as CoverPrintHeight, keyed to coverPrintWidth.
                return _members.InstanceFields.GetSingleValue ("coverPrintWidth.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("coverPrintWidth.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='pagePrintHeight']"
        [Register ("pagePrintHeight")]
        public float PagePrintHeight {
            get {
                // Same float-field pattern, keyed to pagePrintHeight. The key must keep the .F
                // suffix for a Java float.
                return _members.InstanceFields.GetSingleValue ("pagePrintHeight.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("pagePrintHeight.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='pagePrintWidth']"
        [Register ("pagePrintWidth")]
        public float PagePrintWidth {
            get {
                // Same float-field pattern, keyed to pagePrintWidth.
                return _members.InstanceFields.GetSingleValue ("pagePrintWidth.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("pagePrintWidth.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='scaleRatioCover']"
        [Register ("scaleRatioCover")]
        public float ScaleRatioCover {
            get {
                // Same float-field pattern, keyed to scaleRatioCover.
                return _members.InstanceFields.GetSingleValue ("scaleRatioCover.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("scaleRatioCover.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='scaleRatioPage']"
        [Register ("scaleRatioPage")]
        public float ScaleRatioPage {
            get {
                // Same float-field pattern, keyed to scaleRatioPage.
                return _members.InstanceFields.GetSingleValue ("scaleRatioPage.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("scaleRatioPage.F", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='spinePhotoPath']"
        [Register ("spinePhotoPath")]
        public string SpinePhotoPath {
            get {
                // Reads the object field whose signature is java.lang.String and copies it into a
                // .NET string. TransferLocalRef hands the local reference from GetObjectValue over
                // to GetString. GetString releases it after copying, so repeated reads do not pile
                // up local references.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("spinePhotoPath.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set {
                // NewString makes a Java string holding a copy of value and returns a local
                // reference that this setter owns.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
					// Wraps the raw handle in a JniObjectReference so SetValue can store it. The
					// Java field then holds the string on its own account.
					_members.InstanceFields.SetValue ("spinePhotoPath.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
                } finally {
					// Runs even if SetValue throws, releasing the setter's local reference. The
					// stored field stays valid because Java reaches the string through the field.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/field[@name='spineWidth']"
        [Register ("spineWidth")]
        public float SpineWidth {
            get {
                // Same float-field pattern, keyed to spineWidth.
                return _members.InstanceFields.GetSingleValue ("spineWidth.F", this);
            }
            set {
				_members.InstanceFields.SetValue ("spineWidth.F", this, value);
            }
        }

        /// <summary>
        /// One table for the Java class, shared by every instance and by class_ref. It binds the
        /// Java class name to this managed type and resolves the field and method keys used
        /// throughout the class. A wrong class name here breaks every member on first use.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/OutputJson", typeof (OutputJson));

        /// <summary>
        /// Raw handle of the Java class. The new modifier hides the base Java.Lang.Object
        /// class_ref, so code in this type gets the OutputJson class.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Makes the base Java.Lang.Object machinery use this class's table instead of its own.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this binding
        /// stands for. The runtime compares them with the actual type of an instance when choosing
        /// how to dispatch a call. This matters when a managed subclass overrides a method and
        /// calls the base version.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when a Java OutputJson already exists and needs a managed wrapper. transfer says
        /// whether this object takes over the passed reference. No Java constructor runs here.
        /// </summary>
        protected OutputJson (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/constructor[@name='OutputJson' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register (".ctor", "(Landroid/app/Activity;)V", "")]
        public unsafe OutputJson (global::Android.App.Activity? p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when Java itself
            // constructed a managed subclass. In that case creating a second one is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The single argument lives on the stack only for this call. A null Activity is passed
            // as a zero handle, which Java sees as null.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Creates the Java object for GetType(). For a managed subclass that is the subclass,
            // not OutputJson itself.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;)V", GetType (), __args);
            // SetHandle takes over the local reference from StartCreateInstance and binds the Java
            // object to this peer. FinishCreateInstance then completes construction with the same
            // signature and arguments, so the two calls must agree.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;)V", this, __args);
        }

        /// <summary>
        /// Holds the delegate that Java uses as the native implementation of createOutputJson.
        /// Keeping it in a static field keeps it reachable for as long as Java may call it.
        /// </summary>
        static Delegate cb_createOutputJson;
#pragma warning disable 0169
        /// <summary>
        /// Found by name from the Register attribute on CreateOutputJson rather than called from
        /// C#. The delegate is built on the first request and reused after that.
        /// </summary>
        static Delegate GetCreateOutputJsonHandler ()
        {
            if (cb_createOutputJson == null)
                cb_createOutputJson = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateOutputJson);
            return cb_createOutputJson;
        }

        /// <summary>
        /// Java calls this entry point. It finds the managed peer for the Java object without
        /// taking ownership of that reference, then calls the virtual CreateOutputJson so that a
        /// subclass override runs.
        /// </summary>
        static void n_CreateOutputJson (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.OutputJson __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.OutputJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.CreateOutputJson ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/method[@name='createOutputJson' and count(parameter)=0]"
        [Register ("createOutputJson", "()V", "GetCreateOutputJsonHandler")]
        public virtual unsafe void CreateOutputJson ()
        {
            // A call with no parameters passes null instead of an argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("createOutputJson.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for generateSpineImage, with the same lifetime rule as
        /// cb_createOutputJson.
        /// </summary>
        static Delegate cb_generateSpineImage_Ljava_lang_String_Ljava_lang_String_DD;
#pragma warning disable 0169
        static Delegate GetGenerateSpineImage_Ljava_lang_String_Ljava_lang_String_DDHandler ()
        {
            // The Action type lists the JNI environment, the object, two string handles and two
            // doubles, in the order of the Java signature.
            if (cb_generateSpineImage_Ljava_lang_String_Ljava_lang_String_DD == null)
                cb_generateSpineImage_Ljava_lang_String_Ljava_lang_String_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, double, double>) n_GenerateSpineImage_Ljava_lang_String_Ljava_lang_String_DD);
            return cb_generateSpineImage_Ljava_lang_String_Ljava_lang_String_DD;
        }

        static void n_GenerateSpineImage_Ljava_lang_String_Ljava_lang_String_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, double p3)
        {
            global::Com.Valsato.App.Core.OutputJson __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.OutputJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java strings are copied into .NET strings. DoNotTransfer leaves the references
            // with the calling Java frame, which frees them.
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The two doubles arrive as plain values and need no conversion.
            __this.GenerateSpineImage (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/method[@name='generateSpineImage' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
        [Register ("generateSpineImage", "(Ljava/lang/String;Ljava/lang/String;DD)V", "GetGenerateSpineImage_Ljava_lang_String_Ljava_lang_String_DDHandler")]
        public virtual unsafe void GenerateSpineImage (string? p0, string? p1, double p2, double p3)
        {
            // Each string gets its own local reference, and both are released in the finally block
            // whether or not the call throws.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            try {
                // The slots must follow the JNI signature: String, String, double, double.
                // Reordering them would pass values of the wrong type to Java.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("generateSpineImage.(Ljava/lang/String;Ljava/lang/String;DD)V", this, __args);
            } finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Cached delegate for getLayoutModel, the one method here that returns an object to Java.
        /// </summary>
        static Delegate cb_getLayoutModel_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetLayoutModel_Ljava_lang_String_Handler ()
        {
            if (cb_getLayoutModel_Ljava_lang_String_ == null)
                cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLayoutModel_Ljava_lang_String_);
            return cb_getLayoutModel_Ljava_lang_String_;
        }

        /// <summary>
        /// Unlike the other entry points, this one returns a handle, so the Func type ends with
        /// IntPtr.
        /// </summary>
        static IntPtr n_GetLayoutModel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Core.OutputJson __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.OutputJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle turns the managed result into a new local reference, which Java
            // receives as the return value.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetLayoutModel (p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/method[@name='getLayoutModel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Valsato.App.Models.PhotoLayout.LayoutModel? GetLayoutModel (string? p0)
        {
            // The string argument becomes a local reference, released in finally after the call
            // returns or throws.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, __args);
                // TransferLocalRef gives the result reference to GetObject. GetObject reuses an
                // existing managed wrapper for that Java object or creates a new LayoutModel one.
                // A null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached delegate for onSaveResult, the method behind the IOnSaveResultListener interface
        /// this class implements.
        /// </summary>
        static Delegate cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler ()
        {
            if (cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ == null)
                cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_);
            return cb_onSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_;
        }

        /// <summary>
        /// The boolean arrives already converted. The two strings and the Java Object are picked up
        /// without taking over their references.
        /// </summary>
        static void n_OnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            global::Com.Valsato.App.Core.OutputJson __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.OutputJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The third argument is declared only as java.lang.Object, so managed code receives it
            // as Java.Lang.Object rather than as a more specific type.
            global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer)!;
            string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSaveResult (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/method[@name='onSaveResult' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='java.lang.String']]"
        [Register ("onSaveResult", "(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "GetOnSaveResult_ZLjava_lang_String_Ljava_lang_Object_Ljava_lang_String_Handler")]
        public virtual unsafe void OnSaveResult (bool p0, string? p1, global::Java.Lang.Object? p2, string? p3)
        {
            // Only p1 and p3 get new local references, and both are released in finally. p2 is an
            // existing Java object whose handle is passed as is, so it is not released here.
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
            IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
                // p0 goes in as a JNI boolean, matching the Z that opens the signature.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args [3] = new JniArgumentValue (native_p3);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onSaveResult.(ZLjava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", this, __args);
            } finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
            }
        }

        /// <summary>
        /// Cached delegate for processDataToOutputJson.
        /// </summary>
        static Delegate cb_processDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_;
#pragma warning disable 0169
        static Delegate GetProcessDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_Handler ()
        {
            if (cb_processDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_ == null)
                cb_processDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_);
            return cb_processDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_;
        }

        static void n_ProcessDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Valsato.App.Core.OutputJson __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.OutputJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The BookStructure argument is looked up or wrapped without taking over its
            // reference, then passed to the virtual method so that an override can handle it.
            global::Com.Valsato.App.Models.Books.BookStructure p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.BookStructure> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ProcessDataToOutputJson (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='OutputJson']/method[@name='processDataToOutputJson' and count(parameter)=1 and parameter[1][@type='com.valsato.app.models.books.BookStructure']]"
        [Register ("processDataToOutputJson", "(Lcom/valsato/app/models/books/BookStructure;)V", "GetProcessDataToOutputJson_Lcom_valsato_app_models_books_BookStructure_Handler")]
        public virtual unsafe void ProcessDataToOutputJson (global::Com.Valsato.App.Models.Books.BookStructure? p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // A null BookStructure becomes a zero handle. No local reference is created here, so
            // there is nothing to release afterwards.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("processDataToOutputJson.(Lcom/valsato/app/models/books/BookStructure;)V", this, __args);
        }

    }
}
