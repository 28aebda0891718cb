/*
 * Wraps a Java renderer class through JNI so that managed code can call it or subclass it, with
 * Java calls on a subclass routed back to the managed overrides. Five virtual operations share one
 * pattern: initialising, rendering with one int argument, tearing down, and updating texture size
 * and view size. Each has a cached delegate and a handler named in its Register attribute. It also
 * has a static callback that wraps the Java this and passes primitive arguments through unchanged,
 * plus a base implementation that invokes the Java method through the shared member table.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Valsato.App.HelperClass.ImageFilterHelper {
	[Register ("com/valsato/app/helperClass/imageFilterHelper/TextureRenderer", DoNotGenerateAcw = true)]
	public class TextureRenderer : Java.Lang.Object {
		/// <summary>
		/// Member table keyed by the Java class name; every Java method below is looked up here by
		/// name plus JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/helperClass/imageFilterHelper/TextureRenderer", typeof (TextureRenderer));

		/// <summary>
		/// One cached delegate per overridable method, each created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_init;
		static Delegate cb_renderTexture_I;
		static Delegate cb_tearDown;
		static Delegate cb_updateTextureSize_II;
		static Delegate cb_updateViewSize_II;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java renderer; transfer says whether the JNI reference
		/// is adopted.
		/// </summary>
		protected TextureRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe TextureRenderer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means Java already constructed this object, for example as a managed
			// subclass, so a new Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the fresh local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The runtime calls this while registering native methods for a managed subclass; it
		/// builds the delegate once and returns the same one on every later call.
		/// </summary>
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the Java this reference without taking ownership and calls Init, so a
			// subclass override runs if one exists.
			Java.Lang.Object.GetObject<TextureRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Init ();
		}

		[Register ("init", "()V", "GetInitHandler")]
		public virtual unsafe void Init ()
		{
			// The member table picks a non-virtual call when this runs as a base call from an
			// override, so the call reaches the Java method instead of recursing.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("init.()V", this, null);
		}

		static Delegate GetRenderTexture_IHandler ()
		{
			if (cb_renderTexture_I == null)
				cb_renderTexture_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RenderTexture_I);
			return cb_renderTexture_I;
		}

		static void n_RenderTexture_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<TextureRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RenderTexture (p0);
		}

		[Register ("renderTexture", "(I)V", "GetRenderTexture_IHandler")]
		public virtual unsafe void RenderTexture (int p0)
		{
			// The int reaches Java as a JNI int with no conversion.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderTexture.(I)V", this, __args);
		}

		static Delegate GetTearDownHandler ()
		{
			if (cb_tearDown == null)
				cb_tearDown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TearDown);
			return cb_tearDown;
		}

		static void n_TearDown (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<TextureRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TearDown ();
		}

		[Register ("tearDown", "()V", "GetTearDownHandler")]
		public virtual unsafe void TearDown ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("tearDown.()V", this, null);
		}

		static Delegate GetUpdateTextureSize_IIHandler ()
		{
			if (cb_updateTextureSize_II == null)
				cb_updateTextureSize_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_UpdateTextureSize_II);
			return cb_updateTextureSize_II;
		}

		static void n_UpdateTextureSize_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			Java.Lang.Object.GetObject<TextureRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UpdateTextureSize (p0, p1);
		}

		[Register ("updateTextureSize", "(II)V", "GetUpdateTextureSize_IIHandler")]
		public virtual unsafe void UpdateTextureSize (int p0, int p1)
		{
			// Two ints in the order given, matching the (II) signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateTextureSize.(II)V", this, __args);
		}

		static Delegate GetUpdateViewSize_IIHandler ()
		{
			if (cb_updateViewSize_II == null)
				cb_updateViewSize_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_UpdateViewSize_II);
			return cb_updateViewSize_II;
		}

		static void n_UpdateViewSize_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Both ints are passed to the managed method exactly as Java sent them.
			Java.Lang.Object.GetObject<TextureRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UpdateViewSize (p0, p1);
		}

		[Register ("updateViewSize", "(II)V", "GetUpdateViewSize_IIHandler")]
		public virtual unsafe void UpdateViewSize (int p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateViewSize.(II)V", this, __args);
		}
	}
}
