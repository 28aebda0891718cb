/*
 * Wraps a Java animator class as a managed ShapeAnimator, so managed code can build it and ask it
 * for a ValueAnimator while Java does the work. Creating an instance makes the Java object through
 * JNI and ties its handle to this peer. GetAnimator turns its three arguments into handles, calls
 * the Java getAnimator and wraps the returned animator. Calls from Java go the other way, through
 * the lazily built handler delegate and n_GetAnimator, and land in the instance's GetAnimator. The
 * static member table and the delegate cache are shared across all instances.
 */
using System;

using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Valsato.App.HelperClass.HintCase;
using Com.Valsato.App.HelperClass.HintCase.Shapes;
using Android.Animation;
using Java.Interop;
using Java.Lang;

namespace Com.Valsato.App.HelperClass.HintCase.Shapeanimators
{
    /// <summary>
    /// With DoNotGenerateAcw, the Java class named here is expected to exist already, and no Java
    /// wrapper class is emitted for this type. A mismatch in the class path means the class cannot
    /// be found at run time.
    /// </summary>
    [global::Android.Runtime.Register("com/valsato/app/helperClass/hintCase/shapeanimators/RevealRectangularShapeAnimator", DoNotGenerateAcw = true)]
    public class RevealRectangularShapeAnimator : global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator
    {

        /// <summary>
        /// One table per Java class caches its class reference and resolves each method or
        /// constructor signature once for reuse.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/helperClass/hintCase/shapeanimators/RevealRectangularShapeAnimator", typeof(RevealRectangularShapeAnimator));
        /// <summary>
        /// The new modifier hides the base class_ref, so this type reports its own Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return RevealRectangularShapeAnimator._members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Inherited wrapper code looks up Java methods through this property, so it must return
        /// this type's table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return RevealRectangularShapeAnimator._members;
            }
        }

        /// <summary>
        /// The runtime checks an instance against this class and ThresholdType to decide whether it
        /// is this type itself or a managed subclass when dispatching calls into Java.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return RevealRectangularShapeAnimator._members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return RevealRectangularShapeAnimator._members.ManagedPeerType;
            }
        }



        /// <summary>
        /// Called by the runtime to put a managed face on an existing Java object. The transfer
        /// value decides whether this peer owns the reference passed in.
        /// </summary>
        protected RevealRectangularShapeAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }



        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe RevealRectangularShapeAnimator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object was made first and the runtime is activating
            // this peer for it. Creating another object would leave two Java objects for one peer.
            if (Handle != global::System.IntPtr.Zero)
                return;



            // GetType() is passed so a managed subclass gets created with its own Java type. The
            // object is bound to this peer by SetHandle before FinishCreateInstance runs, which
            // keeps the three calls in a fixed order.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // With TransferLocalRef, the peer takes the local reference, keeps a lasting reference
            // of its own and frees the local one.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);

        }



        [global::Android.Runtime.Register(".ctor", "(I)V", "")]
        public unsafe RevealRectangularShapeAnimator(int p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Holds the one int argument that the "(I)V" signature expects. Stack storage is
            // enough because the calls below finish before this constructor returns.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __r = _members.InstanceMethods.StartCreateInstance("(I)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(I)V", this, __args);

        }



        /// <summary>
        /// Caches the delegate so it is created at most once per type and then handed back on each
        /// request.
        /// </summary>
        static Delegate cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_;

        /// <summary>
        /// The runtime finds this method by the name in GetAnimator's Register attribute. It uses
        /// the result to route Java calls of getAnimator into a managed override. The Func takes
        /// the environment, the Java this and three argument handles, and returns a handle.
        /// </summary>
        static Delegate GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_Handler()
        {
            if (cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_ == null)
                cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_);
            return cb_getAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_;
        }

        /// <summary>
        /// Each handle is turned into its managed peer without taking ownership, since the
        /// references belong to the JNI call.
        /// </summary>
        static IntPtr n_GetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            RevealRectangularShapeAnimator __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shapeanimators.RevealRectangularShapeAnimator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Valsato.App.HelperClass.HintCase.Shape p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.Shape>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener p2 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            // The call dispatches virtually to the instance's GetAnimator. The result goes back as
            // a fresh local reference for Java, with null becoming a zero handle.
            var __ret = JNIEnv.ToLocalJniHandle(__this.GetAnimator(p0, p1, p2));
            return __ret;
        }

        [global::Android.Runtime.Register("getAnimator", "(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/Shape;Lcom/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", "GetGetAnimator_Landroid_view_View_Lcom_valsato_app_helperClass_hintCase_Shape_Lcom_valsato_app_helperClass_hintCase_ShapeAnimator_OnFinishListener_Handler")]
        public override unsafe global::Android.Animation.ValueAnimator GetAnimator(global::Android.Views.View p0, global::Com.Valsato.App.HelperClass.HintCase.Shape p1, global::Com.Valsato.App.HelperClass.HintCase.ShapeAnimator.IOnFinishListener p2)
        {
            // Null arguments are sent as IntPtr.Zero, which Java sees as null. The cast of p2 to
            // Java.Lang.Object throws InvalidCastException for a listener that is not a
            // Java.Lang.Object.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
            // The lookup key is the Java name followed by the JNI signature. A virtual invocation
            // lets an override in a Java subclass take effect.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAnimator.(Landroid/view/View;Lcom/valsato/app/helperClass/hintCase/Shape;Lcom/valsato/app/helperClass/hintCase/ShapeAnimator$OnFinishListener;)Landroid/animation/ValueAnimator;", this, __args);
            // The wrapper takes the returned local reference and releases it. If Java returns
            // null, the result is null.
            return global::Java.Lang.Object.GetObject<global::Android.Animation.ValueAnimator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
