/*
 * Wraps a Java layout-parser class so .NET code can call it through JNI. Each public method passes
 * its JSONArray argument as a raw handle and invokes the Java method by name and signature through
 * the shared JniPeerMembers. The returned java.util.ArrayList handle is then turned into an IList
 * with JavaList. The static n_ methods handle the reverse direction: Java calls into them, they
 * rebuild the managed instance and argument from handles, call the virtual managed method and
 * return a local reference to the result list. Each Get...Handler lazily creates and caches the
 * delegate that is registered for one of these callbacks.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Com.Valsato.App.Models.PhotoLayout;
using Java.Interop;
using Org.Json;

namespace Com.Valsato.App.ModelParser
{
    [global::Android.Runtime.Register("com/valsato/app/modelParser/LayoutModelParser", DoNotGenerateAcw = true)]
    public class LayoutModelParser : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type table keyed by the Java class name; the class handle, method lookup and every
        /// invocation below go through it.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/valsato/app/modelParser/LayoutModelParser", typeof(LayoutModelParser));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Both threshold members come from _members, reporting the Java class and managed type
        /// this binding represents.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object handle; transfer decides whether this wrapper takes
        /// ownership of that reference.
        /// </summary>
        protected LayoutModelParser(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe LayoutModelParser(global::Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base was given IntPtr.Zero, so Handle is normally unset here; if it is already
            // set, a Java object exists and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null Context is sent as a null JNI reference rather than rejected.
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Passing GetType() lets a managed subclass be matched with its own Java class.
            // SetHandle must take ownership of the new local reference before
            // FinishCreateInstance, which runs the Java constructor against this instance.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        /// <summary>
        /// The callback delegate is created on the first request and then reused for every later
        /// request.
        /// </summary>
        static Delegate cb_getPhotoBoxData_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static Delegate GetGetPhotoBoxData_Lorg_json_JSONArray_Handler()
        {
            if (cb_getPhotoBoxData_Lorg_json_JSONArray_ == null)
                cb_getPhotoBoxData_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetPhotoBoxData_Lorg_json_JSONArray_);
            return cb_getPhotoBoxData_Lorg_json_JSONArray_;
        }

        static IntPtr n_GetPhotoBoxData_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both incoming handles belong to the Java caller, so DoNotTransfer wraps them without
            // taking ownership.
            global::Com.Valsato.App.ModelParser.LayoutModelParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.LayoutModelParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed method is called virtually, so a subclass override runs; its IList is
            // converted into a new local Java list reference returned to the caller.
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel>.ToLocalJniHandle(__this.GetPhotoBoxData(p0));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getPhotoBoxData", "(Lorg/json/JSONArray;)Ljava/util/ArrayList;", "GetGetPhotoBoxData_Lorg_json_JSONArray_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel> GetPhotoBoxData(global::Org.Json.JSONArray p0)
        {
            // The id joins the Java method name with its JNI signature: one JSONArray in,
            // java.util.ArrayList out.
            const string __id = "getPhotoBoxData.(Lorg/json/JSONArray;)Ljava/util/ArrayList;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // The Java call's returned local reference is handed to JavaList with
            // TransferLocalRef, so the wrapper owns it and the caller must not release it
            // separately.
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.PhotoBoxModel>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getStaticBoxData_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static Delegate GetGetStaticBoxData_Lorg_json_JSONArray_Handler()
        {
            if (cb_getStaticBoxData_Lorg_json_JSONArray_ == null)
                cb_getStaticBoxData_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetStaticBoxData_Lorg_json_JSONArray_);
            return cb_getStaticBoxData_Lorg_json_JSONArray_;
        }

        static IntPtr n_GetStaticBoxData_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Follows the same callback path as the photo-box entry, but produces StaticBoxModel
            // items.
            global::Com.Valsato.App.ModelParser.LayoutModelParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.LayoutModelParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.StaticBoxModel>.ToLocalJniHandle(__this.GetStaticBoxData(p0));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getStaticBoxData", "(Lorg/json/JSONArray;)Ljava/util/ArrayList;", "GetGetStaticBoxData_Lorg_json_JSONArray_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.StaticBoxModel> GetStaticBoxData(global::Org.Json.JSONArray p0)
        {
            const string __id = "getStaticBoxData.(Lorg/json/JSONArray;)Ljava/util/ArrayList;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Uses the same marshalling as GetPhotoBoxData, with StaticBoxModel as the element
            // type of the wrapped list.
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.StaticBoxModel>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getTextBoxData_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static Delegate GetGetTextBoxData_Lorg_json_JSONArray_Handler()
        {
            if (cb_getTextBoxData_Lorg_json_JSONArray_ == null)
                cb_getTextBoxData_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetTextBoxData_Lorg_json_JSONArray_);
            return cb_getTextBoxData_Lorg_json_JSONArray_;
        }

        static IntPtr n_GetTextBoxData_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Follows the same callback path as the photo-box entry, but produces TextBoxModel
            // items.
            global::Com.Valsato.App.ModelParser.LayoutModelParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.LayoutModelParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel>.ToLocalJniHandle(__this.GetTextBoxData(p0));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getTextBoxData", "(Lorg/json/JSONArray;)Ljava/util/ArrayList;", "GetGetTextBoxData_Lorg_json_JSONArray_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel> GetTextBoxData(global::Org.Json.JSONArray p0)
        {
            const string __id = "getTextBoxData.(Lorg/json/JSONArray;)Ljava/util/ArrayList;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Uses the same marshalling as GetPhotoBoxData, with TextBoxModel as the element type
            // of the wrapped list.
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.TextBoxModel>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_parseLayoutModel;
#pragma warning disable 0169
        static Delegate GetParseLayoutModelHandler()
        {
            if (cb_parseLayoutModel == null)
                cb_parseLayoutModel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ParseLayoutModel);
            return cb_parseLayoutModel;
        }

        /// <summary>
        /// Takes only the instance handle, because parseLayoutModel has no parameters.
        /// </summary>
        static IntPtr n_ParseLayoutModel(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.ModelParser.LayoutModelParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.LayoutModelParser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel>.ToLocalJniHandle(__this.ParseLayoutModel());
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("parseLayoutModel", "()Ljava/util/ArrayList;", "GetParseLayoutModelHandler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel> ParseLayoutModel()
        {
            const string __id = "parseLayoutModel.()Ljava/util/ArrayList;";
            // A null argument block is passed because the Java signature "()" takes nothing; the
            // ArrayList result is wrapped as an IList of LayoutModel.
            return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.PhotoLayout.LayoutModel>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
