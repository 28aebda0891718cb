/*
 * Exposes a Java FrameLayout subclass to C# as FlipView, and the page-flipping behavior itself
 * runs in the Java class. Each property and method packs its arguments into JNI values and invokes
 * the Java member with the matching signature through the shared _members table. Calls in the
 * other direction arrive at static n_* methods, whose delegates are built on demand by the
 * Get*Handler methods named in the Register attributes; each resolves the managed wrapper and
 * calls the virtual member, so a C# override answers Java. The two Java listener interfaces each
 * get an Invoker that wraps a Java implementation and an Implementor that turns Java callbacks
 * into the Flip and OverFlip events. Each event holds its implementor only weakly and installs it
 * through the matching setter, clearing it with null when the last handler leaves.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Animation
{
	// Metadata.xml XPath class reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']"
	[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView", DoNotGenerateAcw=true)]
	public class FlipView : global::Android.Widget.FrameLayout {

		/// <summary>
		/// One table of the Java class handle and the method and field IDs for FlipView, keyed by
		/// strings of the form "name.signature". Every constructor, instance call and static field
		/// access below goes through it, so an id string that does not match the Java declaration
		/// exactly fails only when that member is first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/FlipView", typeof (FlipView));

		/// <summary>
		/// The new modifier hides FrameLayout's class_ref, so class_ref inside this type yields
		/// FlipView's Java class rather than the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table instead of the inherited one; the
		/// InvokeVirtual* calls below look up their method IDs through it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type this binding stands
		/// for; the runtime compares an instance's real type against them when dispatching virtual
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call. No Java
		/// constructor runs, and transfer decides whether this wrapper takes over the passed
		/// reference.
		/// </summary>
		protected FlipView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/constructor[@name='FlipView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe FlipView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the runtime has already bound this wrapper to a Java object,
			// so creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The argument block lives on the stack only until the constructor returns. That is
			// long enough because both create calls finish before then.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null context is passed as a Java null reference; otherwise the Java object behind
			// the wrapper is passed.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Null attributes go to Java as null. A non-null IAttributeSet that does not derive
			// from Java.Lang.Object makes this cast throw InvalidCastException before any Java
			// object exists.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The int goes by value with no check on the managed side.
			__args [2] = new JniArgumentValue (p2);
			// Passing this.GetType() rather than typeof(FlipView) lets a C# subclass get an
			// instance of its own Java counterpart class, so its overrides can receive calls from
			// Java.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
			// Takes ownership of the new local reference. The Handle must be set before the next
			// step so that any Java call back into managed code during construction finds this
			// object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same arguments and signature used to allocate the
			// object; the two signature strings must stay identical.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/constructor[@name='FlipView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe FlipView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the three-argument constructor: an existing binding means no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, for the context and the attribute set.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// An IAttributeSet that is not a Java.Lang.Object makes the cast throw
			// InvalidCastException.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Creates the Java object for the runtime type, so a subclass is allocated as its own
			// Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			// The handle is set before the Java constructor runs, as in the other constructors.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the two-argument Java constructor; the signature must
			// match the one used in the previous call.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/constructor[@name='FlipView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe FlipView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this wrapper already has a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// One slot for the context alone.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The runtime type again picks the Java class to create.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the single-argument Java constructor after the handle is in place.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAdapter; it stays null until the handler
		/// method is first asked for it.
		/// </summary>
		static Delegate cb_getAdapter;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Adapter getter's Register
		/// attribute when a C# subclass overrides Adapter.
		/// </summary>
		static Delegate GetGetAdapterHandler ()
		{
			// The delegate is created on first use and reused after that; CreateDelegate wraps
			// n_GetAdapter so that a managed exception is handled by the runtime and does not
			// unwind straight through Java frames.
			if (cb_getAdapter == null)
				cb_getAdapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdapter);
			return cb_getAdapter;
		}

		/// <summary>
		/// Runs when Java calls getAdapter on an object whose managed type overrides Adapter. It
		/// looks up the managed wrapper and reads the virtual property, so the C# override supplies
		/// the result.
		/// </summary>
		static IntPtr n_GetAdapter (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference to the receiver belongs to the Java caller and must not
			// be freed here.
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result must be a JNI reference that Java can use after this method returns, so
			// the adapter is turned into a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Adapter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setAdapter, built on first request.
		/// </summary>
		static Delegate cb_setAdapter_Landroid_widget_ListAdapter_;
#pragma warning disable 0169
		static Delegate GetSetAdapter_Landroid_widget_ListAdapter_Handler ()
		{
			// Created once and reused, as for the getter.
			if (cb_setAdapter_Landroid_widget_ListAdapter_ == null)
				cb_setAdapter_Landroid_widget_ListAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdapter_Landroid_widget_ListAdapter_);
			return cb_setAdapter_Landroid_widget_ListAdapter_;
		}

		/// <summary>
		/// Runs when Java calls setAdapter on an object whose managed type overrides Adapter, and
		/// forwards to the virtual setter.
		/// </summary>
		static void n_SetAdapter_Landroid_widget_ListAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The adapter reference also belongs to the caller. GetObject reuses an existing
			// managed wrapper for that Java object if one is registered.
			global::Android.Widget.IListAdapter p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.IListAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property sends the call to the C# override.
			__this.Adapter = p0;
		}

#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getAdapter' and count(parameter)=0]"
		public virtual unsafe global::Android.Widget.IListAdapter Adapter {
			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getAdapter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdapter", "()Landroid/widget/ListAdapter;", "GetGetAdapterHandler")]
			get {
				// The id joins the Java name and JNI signature: no parameters and a ListAdapter
				// result.
				const string __id = "getAdapter.()Landroid/widget/ListAdapter;";
				try {
					// Null arguments, because getAdapter takes none.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef: the wrapper returned takes over the local reference from
					// Java and releases it.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.IListAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setAdapter' and count(parameter)=1 and parameter[1][@type='android.widget.ListAdapter']]"
			[global::Android.Runtime.Register ("setAdapter", "(Landroid/widget/ListAdapter;)V", "GetSetAdapter_Landroid_widget_ListAdapter_Handler")]
			set {
				// Signature of one ListAdapter parameter and a void result.
				const string __id = "setAdapter.(Landroid/widget/ListAdapter;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value clears the adapter in Java. A non-null adapter that does not derive
				// from Java.Lang.Object makes the cast throw before Java is called.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					// A virtual Java call, so a Java override of setAdapter also runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getCurrentPage.
		/// </summary>
		static Delegate cb_getCurrentPage;
#pragma warning disable 0169
		/// <summary>
		/// Only a getter exists for CurrentPage, so this is its only handler.
		/// </summary>
		static Delegate GetGetCurrentPageHandler ()
		{
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPage);
			return cb_getCurrentPage;
		}

		/// <summary>
		/// Forwards a Java getCurrentPage call to the C# override of CurrentPage.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int passes back to Java as is; primitives need no reference handling.
			return __this.CurrentPage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getCurrentPage' and count(parameter)=0]"
		public virtual unsafe int CurrentPage {
			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getCurrentPage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get {
				// "()I": no parameters and an int result.
				const string __id = "getCurrentPage.()I";
				try {
					// Each read asks Java again; nothing is cached here, so the value reflects the
					// view's current state.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of isFlippingVertically.
		/// </summary>
		static Delegate cb_isFlippingVertically;
#pragma warning disable 0169
		static Delegate GetIsFlippingVerticallyHandler ()
		{
			// Built once on first request.
			if (cb_isFlippingVertically == null)
				cb_isFlippingVertically = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFlippingVertically);
			return cb_isFlippingVertically;
		}

		/// <summary>
		/// Forwards a Java isFlippingVertically call to the C# override.
		/// </summary>
		static bool n_IsFlippingVertically (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFlippingVertically;
		}
#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='isFlippingVertically' and count(parameter)=0]"
		public virtual unsafe bool IsFlippingVertically {
			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='isFlippingVertically' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isFlippingVertically", "()Z", "GetIsFlippingVerticallyHandler")]
			get {
				// "Z" is the JNI code for a boolean result.
				const string __id = "isFlippingVertically.()Z";
				try {
					// Each read calls Java again; no value is kept on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getOverFlipMode.
		/// </summary>
		static Delegate cb_getOverFlipMode;
#pragma warning disable 0169
		static Delegate GetGetOverFlipModeHandler ()
		{
			// Created lazily and reused.
			if (cb_getOverFlipMode == null)
				cb_getOverFlipMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOverFlipMode);
			return cb_getOverFlipMode;
		}

		/// <summary>
		/// Forwards a Java getOverFlipMode call to the C# override and hands the result back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetOverFlipMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a local reference it owns and may use after the return.
			return JNIEnv.ToLocalJniHandle (__this.OverFlipMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setOverFlipMode.
		/// </summary>
		static Delegate cb_setOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_;
#pragma warning disable 0169
		static Delegate GetSetOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_Handler ()
		{
			// Built once on first request.
			if (cb_setOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_ == null)
				cb_setOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_);
			return cb_setOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_;
		}

		/// <summary>
		/// Forwards a Java setOverFlipMode call to the C# override of the OverFlipMode setter.
		/// </summary>
		static void n_SetOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The mode object arriving from Java stays owned by the caller and is only wrapped
			// here.
			global::Com.Valsato.App.Animation.OverFlipMode p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.OverFlipMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OverFlipMode = p0;
		}

#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getOverFlipMode' and count(parameter)=0]"
		public virtual unsafe global::Com.Valsato.App.Animation.OverFlipMode OverFlipMode {
			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getOverFlipMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOverFlipMode", "()Lcom/valsato/app/animation/OverFlipMode;", "GetGetOverFlipModeHandler")]
			get {
				// The result type is the Java OverFlipMode class, so the returned object is
				// wrapped as the managed OverFlipMode type.
				const string __id = "getOverFlipMode.()Lcom/valsato/app/animation/OverFlipMode;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over and releases the local reference returned by Java.
					return global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.OverFlipMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setOverFlipMode' and count(parameter)=1 and parameter[1][@type='com.valsato.app.animation.OverFlipMode']]"
			[global::Android.Runtime.Register ("setOverFlipMode", "(Lcom/valsato/app/animation/OverFlipMode;)V", "GetSetOverFlipMode_Lcom_valsato_app_animation_OverFlipMode_Handler")]
			set {
				// One OverFlipMode parameter and a void result.
				const string __id = "setOverFlipMode.(Lcom/valsato/app/animation/OverFlipMode;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is passed to Java as null; the wrapper's handle is passed otherwise.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getPageCount.
		/// </summary>
		static Delegate cb_getPageCount;
#pragma warning disable 0169
		static Delegate GetGetPageCountHandler ()
		{
			// Created lazily and reused.
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageCount);
			return cb_getPageCount;
		}

		/// <summary>
		/// Forwards a Java getPageCount call to the C# override of PageCount.
		/// </summary>
		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getPageCount' and count(parameter)=0]"
		public virtual unsafe int PageCount {
			// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='getPageCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				// "()I": no parameters and an int result; PageCount has no setter.
				const string __id = "getPageCount.()I";
				try {
					// The count is read from Java on every access.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of flipBy.
		/// </summary>
		static Delegate cb_flipBy_I;
#pragma warning disable 0169
		static Delegate GetFlipBy_IHandler ()
		{
			// Built once; later requests reuse it.
			if (cb_flipBy_I == null)
				cb_flipBy_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FlipBy_I);
			return cb_flipBy_I;
		}

		/// <summary>
		/// Forwards a Java flipBy call with its int to the C# override of FlipBy.
		/// </summary>
		static void n_FlipBy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlipBy (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of flipTo.
		/// </summary>
		static Delegate cb_flipTo_I;
#pragma warning disable 0169
		static Delegate GetFlipTo_IHandler ()
		{
			// Built once; later requests reuse it.
			if (cb_flipTo_I == null)
				cb_flipTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FlipTo_I);
			return cb_flipTo_I;
		}

		/// <summary>
		/// Forwards a Java flipTo call with its int to the C# override of FlipTo.
		/// </summary>
		static void n_FlipTo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlipTo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='flipBy' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("flipBy", "(I)V", "GetFlipBy_IHandler")]
		public virtual unsafe void FlipBy (int p0)
		{
			// "(I)V": one int and no result.
			const string __id = "flipBy.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int reaches Java as given; this wrapper does no bounds check, so a negative or
			// too large value goes straight to the Java method.
			__args [0] = new JniArgumentValue (p0);
			try {
				// Virtual dispatch, so a Java override of flipBy also runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='flipTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("flipTo", "(I)V", "GetFlipTo_IHandler")]
		public virtual unsafe void FlipTo (int p0)
		{
			// Same shape as flipBy: one int and no result.
			const string __id = "flipTo.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The target value is passed through without any range check here.
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of peakNext.
		/// </summary>
		static Delegate cb_peakNext_Z;
#pragma warning disable 0169
		static Delegate GetPeakNext_ZHandler ()
		{
			// Created on first request and reused.
			if (cb_peakNext_Z == null)
				cb_peakNext_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_PeakNext_Z);
			return cb_peakNext_Z;
		}

		/// <summary>
		/// Forwards a Java peakNext call with its flag to the C# override of PeakNext.
		/// </summary>
		static void n_PeakNext_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PeakNext (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of peakPrevious.
		/// </summary>
		static Delegate cb_peakPrevious_Z;
#pragma warning disable 0169
		static Delegate GetPeakPrevious_ZHandler ()
		{
			// Created on first request and reused.
			if (cb_peakPrevious_Z == null)
				cb_peakPrevious_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_PeakPrevious_Z);
			return cb_peakPrevious_Z;
		}

		/// <summary>
		/// Forwards a Java peakPrevious call with its flag to the C# override.
		/// </summary>
		static void n_PeakPrevious_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PeakPrevious (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='peakNext' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("peakNext", "(Z)V", "GetPeakNext_ZHandler")]
		public virtual unsafe void PeakNext (bool p0)
		{
			// "(Z)V": one boolean and no result.
			const string __id = "peakNext.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is packed as a JNI boolean.
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='peakPrevious' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("peakPrevious", "(Z)V", "GetPeakPrevious_ZHandler")]
		public virtual unsafe void PeakPrevious (bool p0)
		{
			// Same one-boolean signature as peakNext.
			const string __id = "peakPrevious.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag goes to Java unchanged.
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setAnimationContext.
		/// </summary>
		static Delegate cb_setAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_;
#pragma warning disable 0169
		static Delegate GetSetAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_Handler ()
		{
			// Built once on first request.
			if (cb_setAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_ == null)
				cb_setAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_);
			return cb_setAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_;
		}

		/// <summary>
		/// Forwards a Java setAnimationContext call to the C# override, wrapping the interface
		/// argument.
		/// </summary>
		static void n_SetAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as IAnimationInterfaceClass without taking over the caller's
			// reference.
			global::Com.Valsato.App.Interfaces.IAnimationInterfaceClass p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Interfaces.IAnimationInterfaceClass> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimationContext (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setAnimationContext' and count(parameter)=1 and parameter[1][@type='com.valsato.app.interfaces.AnimationInterfaceClass']]"
		[global::Android.Runtime.Register ("setAnimationContext", "(Lcom/valsato/app/interfaces/AnimationInterfaceClass;)V", "GetSetAnimationContext_Lcom_valsato_app_interfaces_AnimationInterfaceClass_Handler")]
		public virtual unsafe void SetAnimationContext (global::Com.Valsato.App.Interfaces.IAnimationInterfaceClass p0)
		{
			// One parameter of the Java AnimationInterfaceClass type and a void result.
			const string __id = "setAnimationContext.(Lcom/valsato/app/interfaces/AnimationInterfaceClass;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is passed as Java null; a non-null implementation that does not derive from
			// Java.Lang.Object makes the cast throw.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setEmptyView.
		/// </summary>
		static Delegate cb_setEmptyView_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetEmptyView_Landroid_view_View_Handler ()
		{
			// Built once on first request.
			if (cb_setEmptyView_Landroid_view_View_ == null)
				cb_setEmptyView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEmptyView_Landroid_view_View_);
			return cb_setEmptyView_Landroid_view_View_;
		}

		/// <summary>
		/// Forwards a Java setEmptyView call to the C# override.
		/// </summary>
		static void n_SetEmptyView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEmptyView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setEmptyView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("setEmptyView", "(Landroid/view/View;)V", "GetSetEmptyView_Landroid_view_View_Handler")]
		public virtual unsafe void SetEmptyView (global::Android.Views.View p0)
		{
			// One android.view.View parameter and a void result.
			const string __id = "setEmptyView.(Landroid/view/View;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is sent to Java as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setOnFlipListener.
		/// </summary>
		static Delegate cb_setOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_;
#pragma warning disable 0169
		static Delegate GetSetOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_Handler ()
		{
			// Built once on first request.
			if (cb_setOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_ == null)
				cb_setOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_);
			return cb_setOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_;
		}

		/// <summary>
		/// Forwards a Java setOnFlipListener call to the C# override. A Java listener arrives
		/// wrapped through IOnFlipListenerInvoker.
		/// </summary>
		static void n_SetOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Animation.FlipView.IOnFlipListener p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView.IOnFlipListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnFlipListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setOnFlipListener' and count(parameter)=1 and parameter[1][@type='com.valsato.app.animation.FlipView.OnFlipListener']]"
		[global::Android.Runtime.Register ("setOnFlipListener", "(Lcom/valsato/app/animation/FlipView$OnFlipListener;)V", "GetSetOnFlipListener_Lcom_valsato_app_animation_FlipView_OnFlipListener_Handler")]
		public virtual unsafe void SetOnFlipListener (global::Com.Valsato.App.Animation.FlipView.IOnFlipListener p0)
		{
			// The "$" in the signature marks OnFlipListener as a nested Java type of FlipView.
			const string __id = "setOnFlipListener.(Lcom/valsato/app/animation/FlipView$OnFlipListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The Flip event installs its implementor through this same setter, so direct calls
			// and the event replace each other's listener, and the one set last is used.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setOnOverFlipListener.
		/// </summary>
		static Delegate cb_setOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_;
#pragma warning disable 0169
		static Delegate GetSetOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_Handler ()
		{
			// Built once on first request.
			if (cb_setOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_ == null)
				cb_setOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_);
			return cb_setOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_;
		}

		/// <summary>
		/// Forwards a Java setOnOverFlipListener call to the C# override, wrapping the listener as
		/// IOnOverFlipListener.
		/// </summary>
		static void n_SetOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnOverFlipListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='setOnOverFlipListener' and count(parameter)=1 and parameter[1][@type='com.valsato.app.animation.FlipView.OnOverFlipListener']]"
		[global::Android.Runtime.Register ("setOnOverFlipListener", "(Lcom/valsato/app/animation/FlipView$OnOverFlipListener;)V", "GetSetOnOverFlipListener_Lcom_valsato_app_animation_FlipView_OnOverFlipListener_Handler")]
		public virtual unsafe void SetOnOverFlipListener (global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener p0)
		{
			// The parameter is the nested Java OnOverFlipListener type.
			const string __id = "setOnOverFlipListener.(Lcom/valsato/app/animation/FlipView$OnOverFlipListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The OverFlip event also goes through this setter, so a direct call replaces the
			// event's implementor, and the other way round.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of smoothFlipBy.
		/// </summary>
		static Delegate cb_smoothFlipBy_I;
#pragma warning disable 0169
		static Delegate GetSmoothFlipBy_IHandler ()
		{
			// Built once on first request.
			if (cb_smoothFlipBy_I == null)
				cb_smoothFlipBy_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SmoothFlipBy_I);
			return cb_smoothFlipBy_I;
		}

		/// <summary>
		/// Forwards a Java smoothFlipBy call to the C# override of SmoothFlipBy.
		/// </summary>
		static void n_SmoothFlipBy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SmoothFlipBy (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of smoothFlipTo.
		/// </summary>
		static Delegate cb_smoothFlipTo_I;
#pragma warning disable 0169
		static Delegate GetSmoothFlipTo_IHandler ()
		{
			// Built once on first request.
			if (cb_smoothFlipTo_I == null)
				cb_smoothFlipTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SmoothFlipTo_I);
			return cb_smoothFlipTo_I;
		}

		/// <summary>
		/// Forwards a Java smoothFlipTo call to the C# override of SmoothFlipTo.
		/// </summary>
		static void n_SmoothFlipTo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Animation.FlipView __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SmoothFlipTo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='smoothFlipBy' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("smoothFlipBy", "(I)V", "GetSmoothFlipBy_IHandler")]
		public virtual unsafe void SmoothFlipBy (int p0)
		{
			// One int and no result, the same signature as flipBy.
			const string __id = "smoothFlipBy.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed through with no check on this side.
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/method[@name='smoothFlipTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("smoothFlipTo", "(I)V", "GetSmoothFlipTo_IHandler")]
		public virtual unsafe void SmoothFlipTo (int p0)
		{
			// One int and no result, the same signature as flipTo.
			const string __id = "smoothFlipTo.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value is not checked before it reaches Java.
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/android-metadata/package[@name='com.valsato.app.animation']/class[@name='FlipView']/field[@name='MAX_SINGLE_PAGE_FLIP_ANIM_DURATION']"
		[Register ("MAX_SINGLE_PAGE_FLIP_ANIM_DURATION")]
		public static int MaxSinglePageFlipAnimDuration {
			// Reads the Java static int field fresh on every access; nothing is cached in managed
			// code.
			get {
				const string __id = "MAX_SINGLE_PAGE_FLIP_ANIM_DURATION.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "MAX_SINGLE_PAGE_FLIP_ANIM_DURATION.I";
				try {
					// Writes the Java static field, so the new value is seen by every FlipView in
					// the process and not only by one instance.
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Weak, so this field alone does not keep the Flip implementor alive; once that
		/// implementor is collected, the next subscription creates and installs a new one.
		/// </summary>
		WeakReference weak_implementor_SetOnFlipListener;

		/// <summary>
		/// C# event over the single Java flip listener; all subscribers share one implementor
		/// object.
		/// </summary>
		public event EventHandler<FlipEventArgs> Flip {
			add {
				// Reuses the implementor still alive behind the weak reference. Otherwise it
				// creates one through __CreateIOnFlipListenerImplementor and installs it with
				// SetOnFlipListener. Then it appends value to that implementor's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valsato.App.Animation.FlipView.IOnFlipListener, global::Com.Valsato.App.Animation.FlipView.IOnFlipListenerImplementor> (
						ref weak_implementor_SetOnFlipListener,
						__CreateIOnFlipListenerImplementor,
						SetOnFlipListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes value from the implementor's Handler. When __IsEmpty reports no handlers
				// left, calls SetOnFlipListener(null) so Java stops calling an implementor with
				// nothing to notify.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valsato.App.Animation.FlipView.IOnFlipListener, global::Com.Valsato.App.Animation.FlipView.IOnFlipListenerImplementor> (
						ref weak_implementor_SetOnFlipListener,
						global::Com.Valsato.App.Animation.FlipView.IOnFlipListenerImplementor.__IsEmpty,
						__v => SetOnFlipListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this view as the sender, so every Flip handler receives the FlipView that raised
		/// it.
		/// </summary>
		global::Com.Valsato.App.Animation.FlipView.IOnFlipListenerImplementor __CreateIOnFlipListenerImplementor ()
		{
			return new global::Com.Valsato.App.Animation.FlipView.IOnFlipListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the OverFlip implementor, with the same lifetime rule as the Flip one.
		/// </summary>
		WeakReference weak_implementor_SetOnOverFlipListener;

		/// <summary>
		/// C# event over the single Java over-flip listener.
		/// </summary>
		public event EventHandler<OverFlipEventArgs> OverFlip {
			add {
				// Reuses a live implementor, or creates one and installs it through
				// SetOnOverFlipListener, then adds value to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener, global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListenerImplementor> (
						ref weak_implementor_SetOnOverFlipListener,
						__CreateIOnOverFlipListenerImplementor,
						SetOnOverFlipListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes value, and once the Handler is empty, clears the Java listener by
				// passing null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener, global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListenerImplementor> (
						ref weak_implementor_SetOnOverFlipListener,
						global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListenerImplementor.__IsEmpty,
						__v => SetOnOverFlipListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The FlipView becomes the sender for every OverFlip handler.
		/// </summary>
		global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListenerImplementor __CreateIOnOverFlipListenerImplementor ()
		{
			return new global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListenerImplementor (this);
		}

		/// <summary>
		/// Carries the three onFlippedToPage arguments, in order and unchanged: the view, the int
		/// and the long.
		/// </summary>
		public class FlipEventArgs : global::System.EventArgs {

			public FlipEventArgs (global::Com.Valsato.App.Animation.FlipView p0, int p1, long p2)
			{
				// Each property takes the matching callback argument with no conversion.
				P0 = p0;
				P1 = p1;
				P2 = p2;
			}

			/// <summary>
			/// The private setters mean handlers can read but not change the values.
			/// </summary>
			public global::Com.Valsato.App.Animation.FlipView P0 { get; private set; }
			public int P1 { get; private set; }
			public long P2 { get; private set; }
		}

		/// <summary>
		/// This type is the managed side of the registered Java class; Java calls on that class are
		/// forwarded into OnFlippedToPage below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/valsato/app/animation/FlipView_OnFlipListenerImplementor")]
		internal sealed class IOnFlipListenerImplementor : global::Java.Lang.Object, IOnFlipListener {
			/// <summary>
			/// Object given to handlers as sender; set once by the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast delegate that the event's add and remove combine into; null means no
			/// subscribers.
			/// </summary>
			public EventHandler<FlipEventArgs> Handler;

			/// <summary>
			/// The base call creates the Java object with its no-argument constructor and takes
			/// over the returned local reference.
			/// </summary>
			public IOnFlipListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valsato/app/animation/FlipView_OnFlipListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Finishes Java construction once the handle is in place, before sender is stored.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnFlippedToPage (global::Com.Valsato.App.Animation.FlipView p0, int p1, long p2)
			{
				// Copies the delegate into a local so a handler removed on another thread between
				// the check and the call cannot leave a null to invoke.
				var __h = Handler;
				// With no handlers, a flip callback from Java is dropped without error.
				if (__h != null)
					__h (sender, new FlipEventArgs (p0, p1, p2));
			}

			internal static bool __IsEmpty (IOnFlipListenerImplementor value)
			{
				// RemoveEventHandler calls this to decide when the Java listener should be
				// cleared.
				return value.Handler == null;
			}
		}

		/// <summary>
		/// The third Register value names the invoker type the runtime uses when a Java object
		/// implementing this listener has to be seen as IOnFlipListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView$OnFlipListener", "", "Com.Valsato.App.Animation.FlipView/IOnFlipListenerInvoker")]
		public interface IOnFlipListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// "(Lcom/...FlipView;IJ)V": a FlipView, an int and a long, with no result; the handler
			/// name after the colon tells the runtime where to find the Java-to-managed delegate.
			/// </summary>
			[global::Android.Runtime.Register ("onFlippedToPage", "(Lcom/valsato/app/animation/FlipView;IJ)V", "GetOnFlippedToPage_Lcom_valsato_app_animation_FlipView_IJHandler:Com.Valsato.App.Animation.FlipView/IOnFlipListenerInvoker, Valsato")]
			void OnFlippedToPage (global::Com.Valsato.App.Animation.FlipView p0, int p1, long p2);

		}

		/// <summary>
		/// Wraps a Java object that implements the flip listener, so C# code can call it through
		/// IOnFlipListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView$OnFlipListener", DoNotGenerateAcw=true)]
		internal class IOnFlipListenerInvoker : global::Java.Lang.Object, IOnFlipListener {
			/// <summary>
			/// Member table keyed to the listener interface, separate from FlipView's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/FlipView$OnFlipListener", typeof (IOnFlipListenerInvoker));

			/// <summary>
			/// Handle of the interface class, used only by Validate for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object; it is set in the
			/// constructor and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view of a Java listener handle, reusing an existing wrapper
			/// where one is registered.
			/// </summary>
			public static IOnFlipListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnFlipListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before any wrapper state exists. A handle
			/// that is not an instance of the listener interface throws InvalidCastException naming
			/// its real Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.animation.FlipView.OnFlipListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check, together with zeroing afterwards, makes a second Dispose skip
				// the delete instead of freeing the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class rather than the interface, because method IDs are looked
			/// up against that class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Validate runs first, so a wrong handle never reaches the base constructor.
			/// </summary>
			public IOnFlipListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference, valid only in the current native frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so it stays valid for this wrapper's lifetime and
				// across threads.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is freed at once so local references do not pile up.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the case where Java calls onFlippedToPage on a listener
			/// implemented in C#.
			/// </summary>
			static Delegate cb_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ;
#pragma warning disable 0169
			static Delegate GetOnFlippedToPage_Lcom_valsato_app_animation_FlipView_IJHandler ()
			{
				// Built once on first request and reused.
				if (cb_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ == null)
					cb_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_OnFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ);
				return cb_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ;
			}

			/// <summary>
			/// Finds the managed listener behind the Java receiver and calls its OnFlippedToPage
			/// with the view wrapped and the int and long passed unchanged.
			/// </summary>
			static void n_OnFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
			{
				global::Com.Valsato.App.Animation.FlipView.IOnFlipListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView.IOnFlipListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The view reference belongs to the Java caller and is not freed here.
				global::Com.Valsato.App.Animation.FlipView p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFlippedToPage (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for each invoker; zero until the first call.
			/// </summary>
			IntPtr id_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ;
			public unsafe void OnFlippedToPage (global::Com.Valsato.App.Animation.FlipView p0, int p1, long p2)
			{
				// Looks up the ID once per invoker against the concrete class; later calls skip
				// the lookup.
				if (id_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ == IntPtr.Zero)
					id_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ = JNIEnv.GetMethodID (class_ref, "onFlippedToPage", "(Lcom/valsato/app/animation/FlipView;IJ)V");
				// The argument order must follow "(Lcom/valsato/app/animation/FlipView;IJ)V": the
				// view, then the int, then the long. A mismatch passes wrong values without any
				// error.
				JValue* __args = stackalloc JValue [3];
				// A null view is sent to Java as null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Calls the method on the wrapped Java listener through the cached ID, so the Java
				// implementation runs.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFlippedToPage_Lcom_valsato_app_animation_FlipView_IJ, __args);
			}

		}

		/// <summary>
		/// Managed counterpart of the nested Java Page type; it exposes no members and only a
		/// wrapping constructor, so C# code can hold a Page it gets from Java but cannot create
		/// one.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView$Page", DoNotGenerateAcw=true)]
		public class Page : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the nested Page class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/FlipView$Page", typeof (Page));

			/// <summary>
			/// Hides the inherited class_ref with the Page class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports Page's Java class to the runtime for dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Page; transfer decides reference ownership.
			/// </summary>
			protected Page (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Like IOnFlipListener, names its invoker so Java implementations can be wrapped as
		/// IOnOverFlipListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView$OnOverFlipListener", "", "Com.Valsato.App.Animation.FlipView/IOnOverFlipListenerInvoker")]
		public interface IOnOverFlipListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// Signature: a FlipView, an OverFlipMode object, a boolean and two floats, with no
			/// result.
			/// </summary>
			[global::Android.Runtime.Register ("onOverFlip", "(Lcom/valsato/app/animation/FlipView;Lcom/valsato/app/animation/OverFlipMode;ZFF)V", "GetOnOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFFHandler:Com.Valsato.App.Animation.FlipView/IOnOverFlipListenerInvoker, Valsato")]
			void OnOverFlip (global::Com.Valsato.App.Animation.FlipView p0, global::Com.Valsato.App.Animation.OverFlipMode p1, bool p2, float p3, float p4);

		}

		/// <summary>
		/// Wraps a Java object implementing the over-flip listener so C# can call it.
		/// </summary>
		[global::Android.Runtime.Register ("com/valsato/app/animation/FlipView$OnOverFlipListener", DoNotGenerateAcw=true)]
		internal class IOnOverFlipListenerInvoker : global::Java.Lang.Object, IOnOverFlipListener {
			/// <summary>
			/// Member table keyed to the over-flip listener interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/animation/FlipView$OnOverFlipListener", typeof (IOnOverFlipListenerInvoker));

			/// <summary>
			/// Interface class handle, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Gets the managed view of a Java over-flip listener handle.
			/// </summary>
			public static IOnOverFlipListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnOverFlipListener> (handle, transfer);
			}

			/// <summary>
			/// Called before the base constructor; a handle of another type throws
			/// InvalidCastException with its real class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.valsato.app.animation.FlipView.OnOverFlipListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// Zeroing after the delete makes a repeated Dispose skip it.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Concrete class, the one used for the method ID lookup.
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Validation happens in the base call, before any field is set.
			/// </summary>
			public IOnOverFlipListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference to the object's class, valid only in this frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Kept as a global reference for the wrapper's lifetime.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is freed right away.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calling onOverFlip on a listener implemented in C#.
			/// </summary>
			static Delegate cb_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF;
#pragma warning disable 0169
			static Delegate GetOnOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFFHandler ()
			{
				// Built once on first request.
				if (cb_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF == null)
					cb_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, float, float>) n_OnOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF);
				return cb_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF;
			}

			/// <summary>
			/// Wraps the two object arguments and forwards them, with the boolean and both floats
			/// unchanged, to the managed OnOverFlip.
			/// </summary>
			static void n_OnOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, float p3, float p4)
			{
				global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView.IOnOverFlipListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Valsato.App.Animation.FlipView p0 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.FlipView> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The mode reference belongs to the Java caller; it is only wrapped here.
				global::Com.Valsato.App.Animation.OverFlipMode p1 = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Animation.OverFlipMode> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnOverFlip (p0, p1, p2, p3, p4);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for each invoker; zero until the first call.
			/// </summary>
			IntPtr id_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF;
			public unsafe void OnOverFlip (global::Com.Valsato.App.Animation.FlipView p0, global::Com.Valsato.App.Animation.OverFlipMode p1, bool p2, float p3, float p4)
			{
				// Resolved once against the concrete class and then reused.
				if (id_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF == IntPtr.Zero)
					id_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF = JNIEnv.GetMethodID (class_ref, "onOverFlip", "(Lcom/valsato/app/animation/FlipView;Lcom/valsato/app/animation/OverFlipMode;ZFF)V");
				// Five slots in signature order; swapping the two floats or the object arguments
				// would pass wrong values without any error.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null mode is passed as Java null.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				// Invokes onOverFlip on the wrapped Java listener.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onOverFlip_Lcom_valsato_app_animation_FlipView_Lcom_valsato_app_animation_OverFlipMode_ZFF, __args);
			}

		}

		/// <summary>
		/// Carries the five onOverFlip arguments in order and unchanged.
		/// </summary>
		public class OverFlipEventArgs : global::System.EventArgs {

			public OverFlipEventArgs (global::Com.Valsato.App.Animation.FlipView p0, global::Com.Valsato.App.Animation.OverFlipMode p1, bool p2, float p3, float p4)
			{
				// Each property takes its callback argument directly.
				P0 = p0;
				P1 = p1;
				P2 = p2;
				P3 = p3;
				P4 = p4;
			}

			/// <summary>
			/// Read-only to handlers; the values are fixed when the args object is built.
			/// </summary>
			public global::Com.Valsato.App.Animation.FlipView P0 { get; private set; }
			public global::Com.Valsato.App.Animation.OverFlipMode P1 { get; private set; }
			public bool P2 { get; private set; }
			public float P3 { get; private set; }
			public float P4 { get; private set; }
		}

		/// <summary>
		/// Managed side of the registered Java class that forwards over-flip callbacks to the
		/// OverFlip event.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/valsato/app/animation/FlipView_OnOverFlipListenerImplementor")]
		internal sealed class IOnOverFlipListenerImplementor : global::Java.Lang.Object, IOnOverFlipListener {
			/// <summary>
			/// Sender passed to handlers; set once by the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Combined by the OverFlip event's add and remove; null means no subscribers.
			/// </summary>
			public EventHandler<OverFlipEventArgs> Handler;

			/// <summary>
			/// The base call creates the Java object with its no-argument constructor.
			/// </summary>
			public IOnOverFlipListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valsato/app/animation/FlipView_OnOverFlipListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Completes Java construction after the handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnOverFlip (global::Com.Valsato.App.Animation.FlipView p0, global::Com.Valsato.App.Animation.OverFlipMode p1, bool p2, float p3, float p4)
			{
				// Local copy, so a concurrent removal cannot leave a null delegate between the
				// check and the call.
				var __h = Handler;
				// Without handlers, the callback is ignored.
				if (__h != null)
					__h (sender, new OverFlipEventArgs (p0, p1, p2, p3, p4));
			}

			internal static bool __IsEmpty (IOnOverFlipListenerImplementor value)
			{
				// Tells RemoveEventHandler when to clear the Java over-flip listener.
				return value.Handler == null;
			}
		}
	}
}
