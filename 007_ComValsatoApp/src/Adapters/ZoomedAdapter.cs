/*
 * Lets C# code build and call the Java pager adapter com/valsato/app/adapters/ZoomedAdapter,
 * created from a context, a list of photos and a start position. Count and IsViewFromObject call
 * the Java methods of the same name. The n_ methods carry calls the other way: when Java calls
 * getCount or isViewFromObject on a managed subclass, they find the managed instance for the
 * handle and call its override. Every JNI lookup goes through the shared _members table.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Com.Valsato.App.Interfaces;
using Com.Valsato.App.Models.Photos;
using Com.Valsato.App.Nowvelsdk;
using Java.Interop;

namespace Com.Valsato.App.Adapters
{
    /// <summary>
    /// Zoomed adapter used to display all photos of an album
    /// </summary>
    [Register("com/valsato/app/adapters/ZoomedAdapter", DoNotGenerateAcw = true)]
    public class ZoomedAdapter : PagerAdapter
    {
        #region Variable 
        /// <summary>
        /// Caches the JNI class and method lookups for the Java class; its JNI name must match the
        /// Register attribute above or the lookups fail.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/adapters/ZoomedAdapter", typeof(ZoomedAdapter));
        /// <summary>
        /// Callback delegates, created on first request by the Get...Handler methods and then
        /// reused, so Java gets the same delegate each time.
        /// </summary>
        static Delegate cb_getCount;
        static Delegate cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
        #endregion

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The Java.Lang.Object base reads ThresholdClass and ThresholdType to tell this binding
        /// type apart from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        #region Initialize Plate Adapter

        protected ZoomedAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/util/ArrayList;I)V", "")]
        public unsafe ZoomedAdapter(Context context, IList<PhotoModel> list, int pos) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Ljava/util/ArrayList;I)V";

            // A Java peer is already attached, so the Java object exists and must not be created a
            // second time.
            if (Handle != IntPtr.Zero)
                return;

            // The list becomes a Java ArrayList local reference; the finally block deletes it even
            // if construction throws, since local references are limited.
            IntPtr native_list = JavaList<PhotoModel>.ToLocalJniHandle(list);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(native_list);
                __args[2] = new JniArgumentValue(pos);
                // SetHandle must bind the new Java object to this instance, taking over its local
                // reference, before FinishCreateInstance completes construction.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_list);
            }
        }

        #endregion

        static Delegate GetGetCountHandler()
        {
            if (cb_getCount == null)
                cb_getCount = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetCount));
            return cb_getCount;
        }

        /// <summary>
        /// Entry point Java calls for getCount; the handle is only borrowed, so DoNotTransfer
        /// leaves its ownership with JNI.
        /// </summary>
        static int n_GetCount(IntPtr jnienv, IntPtr native__this)
        {
            ZoomedAdapter __this = Java.Lang.Object.GetObject<ZoomedAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Count;
        }

        // Return the total count of Page
        public override unsafe int Count
        {
            [Register("getCount", "()I", "GetGetCountHandler")]
            get
            {
                // No arguments are passed, so null stands in for the argument array; the result is
                // whatever the Java getCount returns.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getCount.()I", this, null);
            }
        }

        static Delegate GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler()
        {
            if (cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ == null)
                cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>(n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_));
            return cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
        }

        /// <summary>
        /// Same pattern as n_GetCount, with two borrowed arguments each wrapped without taking
        /// ownership before the managed override is called.
        /// </summary>
        static bool n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            ZoomedAdapter __this = Java.Lang.Object.GetObject<ZoomedAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            View p0 = Java.Lang.Object.GetObject<View>(native_p0, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object p1 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.IsViewFromObject(p0, p1);
        }

        [Register("isViewFromObject", "(Landroid/view/View;Ljava/lang/Object;)Z", "GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler")]
        public override unsafe bool IsViewFromObject(View p0, Java.Lang.Object p1)
        {
            // A null view or object is sent to Java as a zero handle.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isViewFromObject.(Landroid/view/View;Ljava/lang/Object;)Z", this, __args);
        }
    }
}
