/*
 * Binds a Java helper class for managed code: managed calls reach its Java methods, and Java calls
 * reach managed overrides. There are fifteen such methods, and all but hideHintView take one
 * Android View and return nothing. Each Java method has four members here. A cached static
 * delegate and a handler getter create the delegate on first use. A static n_ method turns raw JNI
 * handles back into managed objects and calls the public virtual method. That public method sends
 * its View to Java by name and signature. All of them resolve the class and its methods through
 * the shared static _members table.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
namespace Com.Valsato.App.Core
{
	/// <summary>
	/// <para>Helper class for building Hints</para>
	/// </summary>
	/// <java-name>
	/// com/valsato/app/core/TipHintsBuilder
	/// </java-name>
	[global::Android.Runtime.Register("com/valsato/app/core/TipHintsBuilder", DoNotGenerateAcw=true)]
	public class TipHintsBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Class path and managed type shared by every member below; a path that does not match the
		/// Java class makes each lookup fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/core/TipHintsBuilder", typeof (global::Com.Valsato.App.Core.TipHintsBuilder));
		/// <summary>
		/// JNI handle of the Java class, taken from the shared table.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives the base object machinery this class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// The base runtime checks against this handle to tell an exact TipHintsBuilder from a
		/// managed subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Managed type used in that same check.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		/// <summary>
		/// Wraps an existing Java object; transfer says who owns the incoming reference.
		/// </summary>
		protected TipHintsBuilder (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Descriptor (Landroid/content/Context;)V means one android.content.Context argument and
		/// no return value.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe TipHintsBuilder (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists, as when Java built it first and
			// is now attaching this wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// One-slot argument buffer on the stack, valid only during this constructor, which is
			// why it is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a zero handle, so any null check happens on the
			// Java side.
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for the runtime type, so a managed subclass gets its own
			// Java counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
			// The local reference is handed to this wrapper before the Java constructor runs, so
			// the peer is bound when FinishCreateInstance uses it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same context argument.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}
		/// <summary>
		/// Cache for the delegate that routes Java's bookAddTextTip to a managed override; null
		/// until the handler getter first runs.
		/// </summary>
		static Delegate cb_bookAddTextTip_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of BookAddTextTip; the runtime asks for it when a
		/// managed subclass overrides that method, to bind the Java method to the n_ entry point.
		/// </summary>
		static Delegate GetBookAddTextTip_Landroid_view_View_Handler ()
		{
			// Built on the first request only; later requests reuse the same wrapped delegate.
			if (cb_bookAddTextTip_Landroid_view_View_ == null)
				cb_bookAddTextTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookAddTextTip_Landroid_view_View_);
			// Returns the cached delegate whether or not it was just created.
			return cb_bookAddTextTip_Landroid_view_View_;
		}

		/// <summary>
		/// Java calls this with the JNI environment, its own object and the View, all as raw
		/// handles.
		/// </summary>
		static void n_BookAddTextTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java object; DoNotTransfer leaves the reference owned
			// by the JNI caller.
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the View handle the same way, without taking ownership.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass override is the code that runs.
			__this.BookAddTextTip (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Landroid/view/View;)V means one android.view.View argument and no return
		/// value; the third value names the handler getter above.
		/// </summary>
		[Register ("bookAddTextTip", "(Landroid/view/View;)V", "GetBookAddTextTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookAddTextTip (global::Android.Views.View p0)
		{
			// Stack buffer for the single argument, discarded when the call returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null View is sent as IntPtr.Zero, so Java receives null.
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Looks up the Java method by its name.signature key and dispatches it virtually on
			// this object's handle, so a Java-side override runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookAddTextTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookFlipCoverTip, filled lazily by the getter below.
		/// </summary>
		static Delegate cb_bookFlipCoverTip_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this getter by the name given in BookFlipCoverTip's Register
		/// attribute.
		/// </summary>
		static Delegate GetBookFlipCoverTip_Landroid_view_View_Handler ()
		{
			if (cb_bookFlipCoverTip_Landroid_view_View_ == null)
				cb_bookFlipCoverTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookFlipCoverTip_Landroid_view_View_);
			return cb_bookFlipCoverTip_Landroid_view_View_;
		}

		/// <summary>
		/// Turns the object and View handles into managed objects and calls BookFlipCoverTip.
		/// </summary>
		static void n_BookFlipCoverTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookFlipCoverTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookFlipCoverTip", "(Landroid/view/View;)V", "GetBookFlipCoverTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookFlipCoverTip (global::Android.Views.View p0)
		{
			// The argument buffer and null handling work as in BookAddTextTip.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key string must match the Java name and descriptor exactly, or the method lookup
			// fails at run time.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookFlipCoverTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookPageAddPageTip.
		/// </summary>
		static Delegate cb_bookPageAddPageTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookPageAddPageTip_Landroid_view_View_Handler ()
		{
			// Only the first request creates the delegate.
			if (cb_bookPageAddPageTip_Landroid_view_View_ == null)
				cb_bookPageAddPageTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookPageAddPageTip_Landroid_view_View_);
			return cb_bookPageAddPageTip_Landroid_view_View_;
		}

		/// <summary>
		/// Java entry point for a managed override of bookPageAddPageTip.
		/// </summary>
		static void n_BookPageAddPageTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookPageAddPageTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookPageAddPageTip", "(Landroid/view/View;)V", "GetBookPageAddPageTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookPageAddPageTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View, or null, to Java bookPageAddPageTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookPageAddPageTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookPageEditRearrangeTip.
		/// </summary>
		static Delegate cb_bookPageEditRearrangeTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookPageEditRearrangeTip_Landroid_view_View_Handler ()
		{
			if (cb_bookPageEditRearrangeTip_Landroid_view_View_ == null)
				cb_bookPageEditRearrangeTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookPageEditRearrangeTip_Landroid_view_View_);
			return cb_bookPageEditRearrangeTip_Landroid_view_View_;
		}

		/// <summary>
		/// Converts the handles and dispatches to BookPageEditRearrangeTip.
		/// </summary>
		static void n_BookPageEditRearrangeTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookPageEditRearrangeTip (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This method and EditPageRearrange further down are separate Java methods with separate
		/// keys.
		/// </summary>
		[Register ("bookPageEditRearrangeTip", "(Landroid/view/View;)V", "GetBookPageEditRearrangeTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookPageEditRearrangeTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual Java dispatch of bookPageEditRearrangeTip with the one View argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookPageEditRearrangeTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookPageLayoutTip.
		/// </summary>
		static Delegate cb_bookPageLayoutTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookPageLayoutTip_Landroid_view_View_Handler ()
		{
			if (cb_bookPageLayoutTip_Landroid_view_View_ == null)
				cb_bookPageLayoutTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookPageLayoutTip_Landroid_view_View_);
			return cb_bookPageLayoutTip_Landroid_view_View_;
		}

		/// <summary>
		/// Handles arrive unowned; the caller's JNI references stay valid only for this call.
		/// </summary>
		static void n_BookPageLayoutTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookPageLayoutTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookPageLayoutTip", "(Landroid/view/View;)V", "GetBookPageLayoutTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookPageLayoutTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Sends the View handle to Java bookPageLayoutTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookPageLayoutTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookPageSwipePageTip.
		/// </summary>
		static Delegate cb_bookPageSwipePageTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookPageSwipePageTip_Landroid_view_View_Handler ()
		{
			if (cb_bookPageSwipePageTip_Landroid_view_View_ == null)
				cb_bookPageSwipePageTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookPageSwipePageTip_Landroid_view_View_);
			return cb_bookPageSwipePageTip_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point Java uses for a managed override of bookPageSwipePageTip.
		/// </summary>
		static void n_BookPageSwipePageTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookPageSwipePageTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookPageSwipePageTip", "(Landroid/view/View;)V", "GetBookPageSwipePageTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookPageSwipePageTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards to Java bookPageSwipePageTip; a null View arrives there as null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookPageSwipePageTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookPageTip.
		/// </summary>
		static Delegate cb_bookPageTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookPageTip_Landroid_view_View_Handler ()
		{
			if (cb_bookPageTip_Landroid_view_View_ == null)
				cb_bookPageTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookPageTip_Landroid_view_View_);
			return cb_bookPageTip_Landroid_view_View_;
		}

		/// <summary>
		/// Converts the handles and calls BookPageTip virtually.
		/// </summary>
		static void n_BookPageTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookPageTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookPageTip", "(Landroid/view/View;)V", "GetBookPageTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookPageTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java lookup key is bookPageTip plus its View descriptor.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookPageTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookSelfAlrezaBookTip; the name must match the Java method exactly as
		/// spelled.
		/// </summary>
		static Delegate cb_bookSelfAlrezaBookTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookSelfAlrezaBookTip_Landroid_view_View_Handler ()
		{
			if (cb_bookSelfAlrezaBookTip_Landroid_view_View_ == null)
				cb_bookSelfAlrezaBookTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookSelfAlrezaBookTip_Landroid_view_View_);
			return cb_bookSelfAlrezaBookTip_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for a managed override of BookSelfAlrezaBookTip.
		/// </summary>
		static void n_BookSelfAlrezaBookTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookSelfAlrezaBookTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookSelfAlrezaBookTip", "(Landroid/view/View;)V", "GetBookSelfAlrezaBookTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookSelfAlrezaBookTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java bookSelfAlrezaBookTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookSelfAlrezaBookTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for bookSelfSelfBookTip.
		/// </summary>
		static Delegate cb_bookSelfSelfBookTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetBookSelfSelfBookTip_Landroid_view_View_Handler ()
		{
			if (cb_bookSelfSelfBookTip_Landroid_view_View_ == null)
				cb_bookSelfSelfBookTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BookSelfSelfBookTip_Landroid_view_View_);
			return cb_bookSelfSelfBookTip_Landroid_view_View_;
		}

		/// <summary>
		/// Converts the handles and calls BookSelfSelfBookTip.
		/// </summary>
		static void n_BookSelfSelfBookTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BookSelfSelfBookTip (p0);
		}
#pragma warning restore 0169

		[Register ("bookSelfSelfBookTip", "(Landroid/view/View;)V", "GetBookSelfSelfBookTip_Landroid_view_View_Handler")]
		public virtual unsafe void BookSelfSelfBookTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java bookSelfSelfBookTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("bookSelfSelfBookTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for coverBookSwipeTip.
		/// </summary>
		static Delegate cb_coverBookSwipeTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetCoverBookSwipeTip_Landroid_view_View_Handler ()
		{
			if (cb_coverBookSwipeTip_Landroid_view_View_ == null)
				cb_coverBookSwipeTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoverBookSwipeTip_Landroid_view_View_);
			return cb_coverBookSwipeTip_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for a managed override of CoverBookSwipeTip.
		/// </summary>
		static void n_CoverBookSwipeTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CoverBookSwipeTip (p0);
		}
#pragma warning restore 0169

		[Register ("coverBookSwipeTip", "(Landroid/view/View;)V", "GetCoverBookSwipeTip_Landroid_view_View_Handler")]
		public virtual unsafe void CoverBookSwipeTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java coverBookSwipeTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("coverBookSwipeTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for coverBookTip.
		/// </summary>
		static Delegate cb_coverBookTip_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetCoverBookTip_Landroid_view_View_Handler ()
		{
			if (cb_coverBookTip_Landroid_view_View_ == null)
				cb_coverBookTip_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoverBookTip_Landroid_view_View_);
			return cb_coverBookTip_Landroid_view_View_;
		}

		/// <summary>
		/// Converts the handles and calls CoverBookTip.
		/// </summary>
		static void n_CoverBookTip_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CoverBookTip (p0);
		}
#pragma warning restore 0169

		[Register ("coverBookTip", "(Landroid/view/View;)V", "GetCoverBookTip_Landroid_view_View_Handler")]
		public virtual unsafe void CoverBookTip (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java coverBookTip.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("coverBookTip.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for cropImage, which takes a View like the tip methods.
		/// </summary>
		static Delegate cb_cropImage_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetCropImage_Landroid_view_View_Handler ()
		{
			if (cb_cropImage_Landroid_view_View_ == null)
				cb_cropImage_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CropImage_Landroid_view_View_);
			return cb_cropImage_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for a managed override of CropImage.
		/// </summary>
		static void n_CropImage_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CropImage (p0);
		}
#pragma warning restore 0169

		[Register ("cropImage", "(Landroid/view/View;)V", "GetCropImage_Landroid_view_View_Handler")]
		public virtual unsafe void CropImage (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java cropImage.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cropImage.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for editPageRearrange.
		/// </summary>
		static Delegate cb_editPageRearrange_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetEditPageRearrange_Landroid_view_View_Handler ()
		{
			if (cb_editPageRearrange_Landroid_view_View_ == null)
				cb_editPageRearrange_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EditPageRearrange_Landroid_view_View_);
			return cb_editPageRearrange_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for a managed override of EditPageRearrange.
		/// </summary>
		static void n_EditPageRearrange_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EditPageRearrange (p0);
		}
#pragma warning restore 0169

		[Register ("editPageRearrange", "(Landroid/view/View;)V", "GetEditPageRearrange_Landroid_view_View_Handler")]
		public virtual unsafe void EditPageRearrange (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View to Java editPageRearrange.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("editPageRearrange.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for hideHintView, the only method here without a View argument.
		/// </summary>
		static Delegate cb_hideHintView;
#pragma warning disable 0169
		static Delegate GetHideHintViewHandler ()
		{
			// The delegate type has two handles, the JNI environment and the object, because there
			// is no argument to pass.
			if (cb_hideHintView == null)
				cb_hideHintView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideHintView);
			return cb_hideHintView;
		}

		/// <summary>
		/// No argument to convert; only the managed peer is looked up.
		/// </summary>
		static void n_HideHintView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideHintView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V means no arguments and no return value.
		/// </summary>
		[Register ("hideHintView", "()V", "GetHideHintViewHandler")]
		public virtual unsafe void HideHintView ()
		{
			// Passes null for the argument pointer since nothing is marshalled, so no stack buffer
			// is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideHintView.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for returnPage.
		/// </summary>
		static Delegate cb_returnPage_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetReturnPage_Landroid_view_View_Handler ()
		{
			if (cb_returnPage_Landroid_view_View_ == null)
				cb_returnPage_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReturnPage_Landroid_view_View_);
			return cb_returnPage_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for a managed override of ReturnPage.
		/// </summary>
		static void n_ReturnPage_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Core.TipHintsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Core.TipHintsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReturnPage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same View descriptor as the tip methods; the getter named here supplies the n_ entry
		/// point above.
		/// </summary>
		[Register ("returnPage", "(Landroid/view/View;)V", "GetReturnPage_Landroid_view_View_Handler")]
		public virtual unsafe void ReturnPage (global::Android.Views.View p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Forwards the View, or null, to Java returnPage through virtual dispatch.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("returnPage.(Landroid/view/View;)V", this, __args);
		}

	}
}
