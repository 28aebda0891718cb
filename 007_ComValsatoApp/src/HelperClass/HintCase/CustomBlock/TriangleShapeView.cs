/*
 * Exposes a Java custom view class and its nested Direction enum to managed code. Each of the
 * three constructors skips creation when a Java object is already bound; otherwise it allocates
 * one for the runtime type, binds its handle, then runs the matching Java constructor. The three
 * setters forward their arguments to Java, and each has a cached delegate and a static n_ callback
 * so that Java calls can reach managed overrides. Direction reads its constants and its valueOf
 * and values results from the Java enum class. Two static _members tables, one per class, resolve
 * every JNI identifier.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.HelperClass.HintCase.CustomBlock {
	[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView", DoNotGenerateAcw=true)]
	public class TriangleShapeView : global::Android.Views.View {
		/// <summary>
		/// Cached callback delegates for the three setters. Each is built on first request by its
		/// Get...Handler method and reused afterwards.
		/// </summary>
		static Delegate cb_setBorder_II;
		static Delegate cb_setDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_;
		static Delegate cb_setShadowSize_I;
		/// <summary>
		/// Hides the inherited View class_ref so that this type reports the Java TriangleShapeView
		/// class handle. _members is declared further down, but as a static field it is initialized
		/// before any of these accessors can run.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java view, such as the target passed to an n_ callback. transfer says
		/// whether this wrapper owns the reference.
		/// </summary>
		protected TriangleShapeView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/constructor[@name='TriangleShapeView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe TriangleShapeView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java view exists and is bound, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Context and attribute set are passed by their existing handles. A null for either
			// becomes a zero handle, which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The signature string picks the (Context, AttributeSet) Java constructor. GetType()
			// lets a managed subclass be allocated as its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after SetHandle has bound the allocated object, since
			// the call is made through this.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/constructor[@name='TriangleShapeView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe TriangleShapeView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The int is passed unchanged as the third Java constructor argument.
			__args [2] = new JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/constructor[@name='TriangleShapeView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe TriangleShapeView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// This overload passes only the Context, which selects the Java (Context) constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		/// <summary>
		/// Named in the Register attribute on SetBorder. The runtime asks it for the native
		/// callback when a managed subclass overrides that setter.
		/// </summary>
		static Delegate GetSetBorder_IIHandler ()
		{
			if (cb_setBorder_II == null)
				cb_setBorder_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetBorder_II);
			return cb_setBorder_II;
		}

		/// <summary>
		/// Entry point for Java calls to setBorder. The view handle is wrapped with DoNotTransfer
		/// because the Java caller owns it, and the two ints arrive as plain values.
		/// </summary>
		static void n_SetBorder_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed override of SetBorder handles the Java call.
			__this.SetBorder (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/method[@name='setBorder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setBorder", "(II)V", "GetSetBorder_IIHandler")]
		public virtual unsafe void SetBorder (int p0, int p1)
		{
			const string __id = "setBorder.(II)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Both ints are forwarded in order to the Java setBorder(int, int), and nothing is
			// returned.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Returns the cached callback for setDirection, creating it on the first request.
		/// </summary>
		static Delegate GetSetDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_Handler ()
		{
			if (cb_setDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_ == null)
				cb_setDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_);
			return cb_setDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_;
		}

		static void n_SetDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the Direction handle into its managed enum wrapper. A zero handle yields null.
			global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDirection (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/method[@name='setDirection' and count(parameter)=1 and parameter[1][@type='com.valsato.app.helperClass.hintCase.customBlock.TriangleShapeView.Direction']]"
		[Register ("setDirection", "(Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;)V", "GetSetDirection_Lcom_valsato_app_helperClass_hintCase_customBlock_TriangleShapeView_Direction_Handler")]
		public virtual unsafe void SetDirection (global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction p0)
		{
			const string __id = "setDirection.(Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Direction is sent to Java as null. Otherwise the existing handle of the
			// constant is passed.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Provides the setShadowSize callback, built once and cached in cb_setShadowSize_I.
		/// </summary>
		static Delegate GetSetShadowSize_IHandler ()
		{
			if (cb_setShadowSize_I == null)
				cb_setShadowSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetShadowSize_I);
			return cb_setShadowSize_I;
		}

		static void n_SetShadowSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs SetShadowSize virtually so that a managed override receives the size Java
			// passed.
			__this.SetShadowSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/method[@name='setShadowSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setShadowSize", "(I)V", "GetSetShadowSize_IHandler")]
		public virtual unsafe void SetShadowSize (int p0)
		{
			const string __id = "setShadowSize.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the int unchanged to the Java setShadowSize(int).
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Static peer table for the Java view class. The constructors, the class handle and the
		/// setter calls all look up their JNI identifiers here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView", typeof (TriangleShapeView));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']"
		[global::Android.Runtime.Register ("com/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction", DoNotGenerateAcw=true)]
		public sealed class Direction : global::Java.Lang.Enum {

			/// <summary>
			/// Separate table for the nested Java enum, named in the dollar-sign inner-class form.
			/// The constants, valueOf and values all resolve through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction", typeof (Direction));
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/field[@name='DOWN']"
			[Register ("DOWN")]
			public static global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction Down {
				// Each read fetches the Java static field again and wraps the returned local
				// reference, which the wrapper then owns. The other three constants work the same
				// way.
				get {
					const string __id = "DOWN.Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/field[@name='LEFT']"
			[Register ("LEFT")]
			public static global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction Left {
				get {
					const string __id = "LEFT.Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/field[@name='RIGHT']"
			[Register ("RIGHT")]
			public static global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction Right {
				get {
					const string __id = "RIGHT.Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/field[@name='UP']"
			[Register ("UP")]
			public static global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction Up {
				get {
					const string __id = "UP.Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the outer class_ref so that Direction reports the Java enum class handle, not
			/// the view class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot wrap arbitrary handles as Direction
			/// values. It gets them from the properties, ValueOf or Values instead.
			/// </summary>
			internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;", "")]
			public static unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction ValueOf (string p0)
			{
				// Java valueOf matches the exact constant name. For example, ValueOf("LEFT")
				// yields the same Java constant as Left, while "left" matches nothing and the Java
				// call throws IllegalArgumentException.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
				// Creates a Java string as a local reference that this method owns and must
				// release.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the local reference of the string whether valueOf returns or throws,
					// so repeated calls do not pile up local references.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.helperClass.hintCase.customBlock']/class[@name='TriangleShapeView']/class[@name='Direction']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;", "")]
			public static unsafe global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction[] Values ()
			{
				const string __id = "values.()[Lcom/valsato/app/helperClass/hintCase/customBlock/TriangleShapeView$Direction;";
				// Static call with no arguments, hence null for the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the returned Java array into a managed Direction array, taking over the
				// array's local reference. Java's values() lists the constants in the order the
				// Java enum declares them.
				return (global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valsato.App.HelperClass.HintCase.CustomBlock.TriangleShapeView.Direction));
			}
		}
	}
}
