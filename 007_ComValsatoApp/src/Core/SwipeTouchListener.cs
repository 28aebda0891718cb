/*
 * Wraps the Java class com/valsato/app/core/SwipeTouchListener, a View.IOnTouchListener built from
 * a Context. Managed code can create it and call onTouch and its five no-argument callbacks:
 * onSingleTap, onSwipeBottom, onSwipeLeft, onSwipeRight and onSwipeTop. Each call goes to Java
 * through the shared _members table. For each Java method, a static n_ entry point and a cached
 * delegate named in the Register attribute let a managed subclass override the callback and be
 * invoked from Java. The nested GestureListener type only wraps Java objects that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Core
{
    [global::Android.Runtime.Register ("com/valsato/app/core/SwipeTouchListener", DoNotGenerateAcw=true)]
    public class SwipeTouchListener : global::Java.Lang.Object, global::Android.Views.View.IOnTouchListener {
        /// <summary>
        /// Shared table binding this managed type to its Java class. Every constructor, method call
        /// and callback below resolves through it.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/SwipeTouchListener", typeof (SwipeTouchListener));

        /// <summary>
        /// Hides the base Java.Lang.Object class_ref, so this type reports the SwipeTouchListener
        /// class handle.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Makes the base machinery resolve members through this class's table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Names the Java class that dispatch checks treat as this binding's own.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Names the managed type for the same check. A managed subclass differs from it and is
        /// handled as an override.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java listener that already exists. No Java constructor runs.
        /// </summary>
        protected SwipeTouchListener (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/constructor[@name='SwipeTouchListener' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe SwipeTouchListener (global::Android.Content.Context? p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when the handle is already set, as when Java built the object
            // first.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // A null Context is passed as a zero handle, which Java sees as null.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Creates the Java object for GetType(). A managed subclass is created as its own Java
            // type.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            // SetHandle takes over the local reference. FinishCreateInstance must receive the same
            // signature and arguments as StartCreateInstance.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
        }

        /// <summary>
        /// Each cb_ field below holds one delegate that Java calls as a native method. The static
        /// field keeps it alive while Java holds it.
        /// </summary>
        static Delegate cb_onSingleTap;
#pragma warning disable 0169
        /// <summary>
        /// Found by name from the Register attribute on OnSingleTap. It builds the delegate once
        /// and returns the cached one after that.
        /// </summary>
        static Delegate GetOnSingleTapHandler ()
        {
            if (cb_onSingleTap == null)
                cb_onSingleTap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSingleTap);
            return cb_onSingleTap;
        }

        /// <summary>
        /// Java calls this entry point. It finds the managed peer without owning the reference,
        /// then calls the virtual OnSingleTap so that a subclass override runs.
        /// </summary>
        static void n_OnSingleTap (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSingleTap ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same delegate cache, for onSwipeBottom.
        /// </summary>
        static Delegate cb_onSwipeBottom;
#pragma warning disable 0169
        static Delegate GetOnSwipeBottomHandler ()
        {
            if (cb_onSwipeBottom == null)
                cb_onSwipeBottom = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSwipeBottom);
            return cb_onSwipeBottom;
        }

        /// <summary>
        /// Routes Java's onSwipeBottom call to the virtual managed method.
        /// </summary>
        static void n_OnSwipeBottom (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSwipeBottom ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same delegate cache, for onSwipeLeft.
        /// </summary>
        static Delegate cb_onSwipeLeft;
#pragma warning disable 0169
        static Delegate GetOnSwipeLeftHandler ()
        {
            if (cb_onSwipeLeft == null)
                cb_onSwipeLeft = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSwipeLeft);
            return cb_onSwipeLeft;
        }

        /// <summary>
        /// Routes Java's onSwipeLeft call to the virtual managed method.
        /// </summary>
        static void n_OnSwipeLeft (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSwipeLeft ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same delegate cache, for onSwipeRight.
        /// </summary>
        static Delegate cb_onSwipeRight;
#pragma warning disable 0169
        static Delegate GetOnSwipeRightHandler ()
        {
            if (cb_onSwipeRight == null)
                cb_onSwipeRight = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSwipeRight);
            return cb_onSwipeRight;
        }

        /// <summary>
        /// Routes Java's onSwipeRight call to the virtual managed method.
        /// </summary>
        static void n_OnSwipeRight (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSwipeRight ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same delegate cache, for onSwipeTop.
        /// </summary>
        static Delegate cb_onSwipeTop;
#pragma warning disable 0169
        static Delegate GetOnSwipeTopHandler ()
        {
            if (cb_onSwipeTop == null)
                cb_onSwipeTop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSwipeTop);
            return cb_onSwipeTop;
        }

        /// <summary>
        /// Routes Java's onSwipeTop call to the virtual managed method.
        /// </summary>
        static void n_OnSwipeTop (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSwipeTop ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onSingleTap' and count(parameter)=0]"
        [Register ("onSingleTap", "()V", "GetOnSingleTapHandler")]
        public virtual unsafe void OnSingleTap ()
        {
            // Each callback method takes no arguments, so null is passed in place of an argument
            // array.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onSingleTap.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onSwipeBottom' and count(parameter)=0]"
        [Register ("onSwipeBottom", "()V", "GetOnSwipeBottomHandler")]
        public virtual unsafe void OnSwipeBottom ()
        {
            // Calls the Java onSwipeBottom on the object behind this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onSwipeBottom.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onSwipeLeft' and count(parameter)=0]"
        [Register ("onSwipeLeft", "()V", "GetOnSwipeLeftHandler")]
        public virtual unsafe void OnSwipeLeft ()
        {
            // Calls the Java onSwipeLeft on the object behind this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onSwipeLeft.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onSwipeRight' and count(parameter)=0]"
        [Register ("onSwipeRight", "()V", "GetOnSwipeRightHandler")]
        public virtual unsafe void OnSwipeRight ()
        {
            // Calls the Java onSwipeRight on the object behind this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onSwipeRight.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onSwipeTop' and count(parameter)=0]"
        [Register ("onSwipeTop", "()V", "GetOnSwipeTopHandler")]
        public virtual unsafe void OnSwipeTop ()
        {
            // Calls the Java onSwipeTop on the object behind this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onSwipeTop.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for onTouch, the only method here with arguments and a return value.
        /// </summary>
        static Delegate cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
#pragma warning disable 0169
        static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler ()
        {
            if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
                cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_);
            return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Both the View and the MotionEvent are wrapped without taking over their references,
        /// because the calling Java frame still owns them.
        /// </summary>
        static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Valsato.App.Core.SwipeTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.SwipeTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Views.MotionEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The bool from the managed OnTouch goes back to Java as the onTouch result.
            bool __ret = __this.OnTouch (p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.core']/class[@name='SwipeTouchListener']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
        [Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnTouch (global::Android.Views.View? p0, global::Android.Views.MotionEvent? p1)
        {
            // A null View or MotionEvent is passed as a zero handle.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // Returns Java's answer. For View.IOnTouchListener, true means the listener consumed
            // the event.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z", this, __args);
        }

        /// <summary>
        /// Wraps the nested Java class SwipeTouchListener$GestureListener, which extends
        /// GestureDetector.SimpleOnGestureListener. Its only constructor is internal and takes an
        /// existing handle, so code outside this assembly can only obtain one that wraps a Java
        /// object. Because it is sealed, it cannot be subclassed.
        /// </summary>
        [global::Android.Runtime.Register ("com/valsato/app/core/SwipeTouchListener$GestureListener", DoNotGenerateAcw=true)]
        public sealed class GestureListener : global::Android.Views.GestureDetector.SimpleOnGestureListener {
            /// <summary>
            /// Inside the nested type, _members resolves to GestureListener's own table, not the
            /// outer SwipeTouchListener one. That means class_ref here reports the nested class.
            /// </summary>
            internal static new global::System.IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold members point at the nested Java class and at GestureListener.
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
            /// The $ in the name marks a nested class in JNI notation.
            /// </summary>
            internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/SwipeTouchListener$GestureListener", typeof (GestureListener));

            /// <summary>
            /// Wraps an existing Java GestureListener. transfer says whether this object takes over
            /// the reference.
            /// </summary>
            internal GestureListener (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }

    }
}
