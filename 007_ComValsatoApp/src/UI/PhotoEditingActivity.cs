/*
 * Exposes an existing Java activity class and two of its nested classes to managed code. Each
 * member forwards through JNI to the Java method with the same name and signature. Each
 * overridable member also has a static callback pair, so Java calls can reach a managed override:
 * a Get…Handler builds and caches one delegate, and the matching n_… function turns raw JNI
 * handles into managed peers and calls the virtual method. The virtual method packs its arguments
 * into a stack-allocated JniArgumentValue array and invokes the Java method through the class's
 * shared JniPeerMembers. The nested exception handler must be given its enclosing activity when
 * constructed.
 */
using System;
using Android.Graphics;
using Android.Opengl;
using Android.OS;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Java.Interop;
using Javax.Microedition.Khronos.Egl;
using Javax.Microedition.Khronos.Opengles;
using Com.Valsato.App.Interfaces;
using Com.Valsato.App.Models.PhotoLayout;

namespace Com.Valsato.App.UI
{
	/// <summary>
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
	/// emitted for this type; the registered name must match the Java class exactly or every method
	/// lookup below fails.
	/// </summary>
	[Register("com/valsato/app/ui/PhotoEditingActivity", DoNotGenerateAcw = true)]
	public class PhotoEditingActivity : BaseActivity, GLSurfaceView.IRenderer, View.IOnClickListener, ITipsListener
	{
		/// <summary>
		/// Resolves the Java class by name and caches its method IDs; every instance and static
		/// call in this class goes through this one object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/PhotoEditingActivity", typeof(PhotoEditingActivity));

		/// <summary>
		/// Cached callback delegates, one per overridable Java method; each stays null until its
		/// Get…Handler is first asked for it and is then reused for the life of the process.
		/// </summary>
		static Delegate cb_BITMAP_RESIZER_Landroid_graphics_Bitmap_II;
		static Delegate cb_getLayoutModel_Ljava_lang_String_;
		static Delegate cb_lockRotation;
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_;
		static Delegate cb_onSaveFailed_Ljava_lang_Exception_;
		static Delegate cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II;
		static Delegate cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
		static Delegate cb_onTipsButtonClick_IZ;
		static Delegate cb_unlockRotation;

		/// <summary>
		/// Raw JNI class handle, read from the same peer type that _members resolved.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for, so calls made on a managed subclass can be told apart from calls on
		/// this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object by handle; transfer says whether this wrapper takes over
		/// the reference or only borrows it.
		/// </summary>
		protected PhotoEditingActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe PhotoEditingActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side created the object first and is now activating its managed peer,
			// Handle is already set, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The Java instance is allocated for GetType(), so a managed subclass gets its own
			// Java class rather than this one.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// The handle is bound before FinishCreateInstance runs the Java "()V" constructor, so
			// the peer is already attached to its Java object during that constructor.
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Creates the delegate only on the first request; JNINativeWrapper.CreateDelegate wraps
		/// the callback so a managed exception is passed back to Java instead of unwinding across
		/// the JNI boundary.
		/// </summary>
		static Delegate GetBITMAP_RESIZER_Landroid_graphics_Bitmap_IIHandler()
		{
			if (cb_BITMAP_RESIZER_Landroid_graphics_Bitmap_II == null)
				cb_BITMAP_RESIZER_Landroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>(n_BITMAP_RESIZER_Landroid_graphics_Bitmap_II));
			return cb_BITMAP_RESIZER_Landroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// Both incoming handles are borrowed (DoNotTransfer) because the Java caller owns them;
		/// the returned Bitmap is handed back as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_BITMAP_RESIZER_Landroid_graphics_Bitmap_II(IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int width, int height)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bitmap = Java.Lang.Object.GetObject<Bitmap>(native_bitmap, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(activity.BITMAP_RESIZER(bitmap, width, height));
		}

		[Register("BITMAP_RESIZER", "(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", "GetBITMAP_RESIZER_Landroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe Bitmap BITMAP_RESIZER(Bitmap bitmap, int width, int height)
		{
			// Argument order must match the signature below: the bitmap, then width, then height.
			// A null bitmap is sent as a null Java reference.
			JniArgumentValue* args = stackalloc JniArgumentValue[3];
			args[0] = new JniArgumentValue(bitmap == null ? IntPtr.Zero : bitmap.Handle);
			args[1] = new JniArgumentValue(width);
			args[2] = new JniArgumentValue(height);
			// The key is the method name, a dot, then the JNI signature:
			// "(Landroid/graphics/Bitmap;II)" means a Bitmap and two ints, and the trailing
			// "Landroid/graphics/Bitmap;" is the return type. When the object is a managed
			// subclass, the call is made non-virtually on this Java class, so an override that
			// calls base reaches the Java code instead of dispatching back to itself.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("BITMAP_RESIZER.(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", this, args);
			// The wrapper takes over the returned local reference; a null Java result gives null.
			return Java.Lang.Object.GetObject<Bitmap>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This is static and has no handler, so it cannot be overridden from managed code and
		/// always runs the Java implementation.
		/// </summary>
		[Register("getImageContentUri", "(Landroid/content/Context;Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string GetImageContentUri(Context context, Java.IO.File file)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
			args[1] = new JniArgumentValue(file == null ? IntPtr.Zero : file.Handle);
			JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getImageContentUri.(Landroid/content/Context;Ljava/io/File;)Ljava/lang/String;", args);
			// Converts the returned Java string to a managed string and releases its local
			// reference.
			return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetLayoutModel_Ljava_lang_String_Handler()
		{
			if (cb_getLayoutModel_Ljava_lang_String_ == null)
				cb_getLayoutModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_GetLayoutModel_Ljava_lang_String_));
			return cb_getLayoutModel_Ljava_lang_String_;
		}

		static IntPtr n_GetLayoutModel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The name is read without taking ownership, because the Java caller still holds that
			// reference.
			string name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(activity.GetLayoutModel(name));
		}

		[Register("getLayoutModel", "(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", "GetGetLayoutModel_Ljava_lang_String_Handler")]
		public virtual unsafe LayoutModel GetLayoutModel(string name)
		{
			// NewString creates a local reference that belongs to this method; the finally block
			// releases it even if the Java call throws.
			IntPtr nativeName = JNIEnv.NewString(name);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeName);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLayoutModel.(Ljava/lang/String;)Lcom/valsato/app/models/photoLayout/LayoutModel;", this, args);
				return Java.Lang.Object.GetObject<LayoutModel>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeName);
			}
		}

		static Delegate GetLockRotationHandler()
		{
			if (cb_lockRotation == null)
				cb_lockRotation = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_LockRotation));
			return cb_lockRotation;
		}

		/// <summary>
		/// Runs the managed LockRotation, which may be an override, on the peer bound to the Java
		/// object.
		/// </summary>
		static void n_LockRotation(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LockRotation();
		}

		[Register("lockRotation", "()V", "GetLockRotationHandler")]
		public virtual unsafe void LockRotation()
		{
			// A null argument pointer is passed because the "()V" signature takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod("lockRotation.()V", this, null);
		}

		static Delegate GetOnClick_Landroid_view_View_Handler()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for Java click events on this listener; the clicked view is borrowed, not
		/// owned.
		/// </summary>
		static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = Java.Lang.Object.GetObject<View>(native_view, JniHandleOwnership.DoNotTransfer);
			activity.OnClick(view);
		}

		[Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick(Android.Views.View p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null view is sent as a null reference rather than rejected.
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
		}

		static Delegate GetOnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_Handler()
		{
			if (cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_ == null)
				cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_));
			return cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_;
		}

		/// <summary>
		/// Renderer callbacks from GLSurfaceView arrive on its rendering thread rather than the UI
		/// thread, so overrides of the GL methods run there.
		/// </summary>
		static void n_OnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_(IntPtr jnienv, IntPtr native__this, IntPtr native_gl)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The GL10 handle is wrapped through the IGL10 interface type, not through a concrete
			// class.
			var gl = Java.Lang.Object.GetObject<IGL10>(native_gl, JniHandleOwnership.DoNotTransfer);
			activity.OnDrawFrame(gl);
		}

		[Register("onDrawFrame", "(Ljavax/microedition/khronos/opengles/GL10;)V", "GetOnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_Handler")]
		public virtual unsafe void OnDrawFrame(IGL10 gl)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(gl == null ? IntPtr.Zero : gl.Handle);
			// Forwards the frame draw to the Java onDrawFrame.
			_members.InstanceMethods.InvokeVirtualVoidMethod("onDrawFrame.(Ljavax/microedition/khronos/opengles/GL10;)V", this, args);
		}

		static Delegate GetOnSaveFailed_Ljava_lang_Exception_Handler()
		{
			if (cb_onSaveFailed_Ljava_lang_Exception_ == null)
				cb_onSaveFailed_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnSaveFailed_Ljava_lang_Exception_));
			return cb_onSaveFailed_Ljava_lang_Exception_;
		}

		/// <summary>
		/// The Java exception arrives as a borrowed handle and is wrapped as Java.Lang.Exception,
		/// not turned into a managed exception.
		/// </summary>
		static void n_OnSaveFailed_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var exception = Java.Lang.Object.GetObject<Java.Lang.Exception>(native_e, JniHandleOwnership.DoNotTransfer);
			activity.OnSaveFailed(exception);
		}

		[Register("onSaveFailed", "(Ljava/lang/Exception;)V", "GetOnSaveFailed_Ljava_lang_Exception_Handler")]
		public virtual unsafe void OnSaveFailed(Java.Lang.Exception e)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
			// Passes the failure on to the Java onSaveFailed; nothing is thrown on the managed
			// side.
			_members.InstanceMethods.InvokeVirtualVoidMethod("onSaveFailed.(Ljava/lang/Exception;)V", this, args);
		}

		static Delegate GetOnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_IIHandler()
		{
			if (cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II == null)
				cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, int>(n_OnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II));
			return cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II;
		}

		/// <summary>
		/// Width and height cross JNI as plain ints, with no conversion.
		/// </summary>
		static void n_OnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II(IntPtr jnienv, IntPtr native__this, IntPtr native_gl, int width, int height)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var gl = Java.Lang.Object.GetObject<IGL10>(native_gl, JniHandleOwnership.DoNotTransfer);
			activity.OnSurfaceChanged(gl, width, height);
		}

		[Register("onSurfaceChanged", "(Ljavax/microedition/khronos/opengles/GL10;II)V", "GetOnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_IIHandler")]
		public virtual unsafe void OnSurfaceChanged(IGL10 gl, int width, int height)
		{
			// Packing order follows "(…GL10;II)V": the gl handle, then width, then height.
			JniArgumentValue* args = stackalloc JniArgumentValue[3];
			args[0] = new JniArgumentValue(gl == null ? IntPtr.Zero : gl.Handle);
			args[1] = new JniArgumentValue(width);
			args[2] = new JniArgumentValue(height);
			_members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceChanged.(Ljavax/microedition/khronos/opengles/GL10;II)V", this, args);
		}

		static Delegate GetOnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_Handler()
		{
			if (cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_ == null)
				cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_));
			return cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
		}

		/// <summary>
		/// Both the GL10 and EGLConfig handles are borrowed from the caller before the managed
		/// OnSurfaceCreated runs.
		/// </summary>
		static void n_OnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_gl, IntPtr native_config)
		{
			var activity = Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var gl = Java.Lang.Object.GetObject<IGL10>(native_gl, JniHandleOwnership.DoNotTransfer);
			var config = Java.Lang.Object.GetObject<EGLConfig>(native_config, JniHandleOwnership.DoNotTransfer);
			activity.OnSurfaceCreated(gl, config);
		}

		[Register("onSurfaceCreated", "(Ljavax/microedition/khronos/opengles/GL10;Ljavax/microedition/khronos/egl/EGLConfig;)V", "GetOnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_Handler")]
		public virtual unsafe void OnSurfaceCreated(IGL10 gl, EGLConfig p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(gl == null ? IntPtr.Zero : gl.Handle);
			// The config parameter is p1, with no descriptive name; a null value is passed as a
			// null reference.
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceCreated.(Ljavax/microedition/khronos/opengles/GL10;Ljavax/microedition/khronos/egl/EGLConfig;)V", this, args);
		}

		static Delegate GetOnTipsButtonClick_IZHandler()
		{
			if (cb_onTipsButtonClick_IZ == null)
				cb_onTipsButtonClick_IZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, bool>(n_OnTipsButtonClick_IZ));
			return cb_onTipsButtonClick_IZ;
		}

		/// <summary>
		/// The signature "(IZ)V" maps to an int tip type and a boolean flag, returning nothing.
		/// </summary>
		static void n_OnTipsButtonClick_IZ(IntPtr jnienv, IntPtr native__this, int tipType, bool openTipsFromClick)
		{
			Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTipsButtonClick(tipType, openTipsFromClick);
		}

		[Register("onTipsButtonClick", "(IZ)V", "GetOnTipsButtonClick_IZHandler")]
		public virtual unsafe void OnTipsButtonClick(int tipType, bool openTipsFromClick)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(tipType);
			// The bool is packed as a JNI boolean in second position, after the int.
			args[1] = new JniArgumentValue(openTipsFromClick);
			_members.InstanceMethods.InvokeVirtualVoidMethod("onTipsButtonClick.(IZ)V", this, args);
		}

		static Delegate GetUnlockRotationHandler()
		{
			if (cb_unlockRotation == null)
				cb_unlockRotation = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_UnlockRotation));
			return cb_unlockRotation;
		}

		/// <summary>
		/// Runs the managed UnlockRotation, which may be an override, on the peer bound to the Java
		/// object.
		/// </summary>
		static void n_UnlockRotation(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<PhotoEditingActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UnlockRotation();
		}

		[Register("unlockRotation", "()V", "GetUnlockRotationHandler")]
		public virtual unsafe void UnlockRotation()
		{
			// Takes no arguments, matching LockRotation.
			_members.InstanceMethods.InvokeVirtualVoidMethod("unlockRotation.()V", this, null);
		}

		/// <summary>
		/// The '$' in the registered name is how Java names a nested class inside
		/// PhotoEditingActivity.
		/// </summary>
		[Register("com/valsato/app/ui/PhotoEditingActivity$MyUncaughtExceptionHandler", DoNotGenerateAcw = true)]
		public class MyUncaughtExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
		{
			/// <summary>
			/// Each nested class has its own peer members, so its method IDs are resolved against
			/// the nested Java class, not the activity.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/PhotoEditingActivity$MyUncaughtExceptionHandler", typeof(MyUncaughtExceptionHandler));

			/// <summary>
			/// The single cached callback for uncaughtException, filled on first request.
			/// </summary>
			static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Handle-wrapping constructor, used when an existing Java handler object needs a
			/// managed peer.
			/// </summary>
			protected MyUncaughtExceptionHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "(Lcom/valsato/app/ui/PhotoEditingActivity;)V", "")]
			public unsafe MyUncaughtExceptionHandler(PhotoEditingActivity _self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An inner Java class takes its enclosing instance as the first constructor
				// argument. The signature therefore names the declaring type, e.g.
				// "(Lcom/valsato/app/ui/PhotoEditingActivity;)V".
				string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
				// Same guard as the activity constructor: an object already created from Java
				// keeps its handle.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// The enclosing activity is passed as the only argument; a null activity becomes a
				// null outer reference.
				args[0] = new JniArgumentValue(_self == null ? IntPtr.Zero : _self.Handle);
				// The same signature and arguments go to both StartCreateInstance and
				// FinishCreateInstance so the allocation and the constructor call agree.
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}

			static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler()
			{
				if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
					cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_));
				return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Thread and throwable are borrowed from the Java caller and wrapped as Java types
			/// before the managed handler is called.
			/// </summary>
			static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_thread, IntPtr native_throwable)
			{
				var handler = Java.Lang.Object.GetObject<MyUncaughtExceptionHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var thread = Java.Lang.Object.GetObject<Java.Lang.Thread>(native_thread, JniHandleOwnership.DoNotTransfer);
				var throwable = Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_throwable, JniHandleOwnership.DoNotTransfer);
				handler.UncaughtException(thread, throwable);
			}

			[Register("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
			public virtual unsafe void UncaughtException(Java.Lang.Thread p0, Java.Lang.Throwable p1)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				// The thread goes first and the throwable second, matching
				// "(Ljava/lang/Thread;Ljava/lang/Throwable;)V".
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("uncaughtException.(Ljava/lang/Thread;Ljava/lang/Throwable;)V", this, args);
			}
		}

		/// <summary>
		/// Only a handle-wrapping constructor is declared, so managed code gets instances of this
		/// task by wrapping Java objects that already exist.
		/// </summary>
		[Register("com/valsato/app/ui/PhotoEditingActivity$SaveImageDataAsyncTask", DoNotGenerateAcw = true)]
		public class SaveImageDataAsyncTask : AsyncTask
		{
			internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/ui/PhotoEditingActivity$SaveImageDataAsyncTask", typeof(SaveImageDataAsyncTask));

			/// <summary>
			/// Two doInBackground callbacks exist: one takes the untyped Object[] form from the
			/// AsyncTask base class, the other the String[] form that returns a Boolean.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Object_;
			static Delegate cb_doInBackground_arrayLjava_lang_String_;
			static Delegate cb_onPostExecute_Ljava_lang_Boolean_;

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			protected override Type ThresholdType => _members.ManagedPeerType;

			protected SaveImageDataAsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
			{
				if (cb_doInBackground_arrayLjava_lang_Object_ == null)
					cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_DoInBackground_arrayLjava_lang_Object_));
				return cb_doInBackground_arrayLjava_lang_Object_;
			}

			static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_params)
			{
				var task = Java.Lang.Object.GetObject<SaveImageDataAsyncTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java array is copied into a managed array before the call.
				var parameters = (Java.Lang.Object[])JNIEnv.GetArray(native_params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
				IntPtr result = JNIEnv.ToLocalJniHandle(task.DoInBackground(parameters));
				// After the override returns, its changes to the managed array are copied back
				// into the Java array so the Java caller sees them.
				if (parameters != null)
					JNIEnv.CopyArray<Java.Lang.Object>(parameters, native_params);
				return result;
			}

			/// <summary>
			/// Overrides the base AsyncTask entry point and routes it to the Java doInBackground
			/// that takes an Object array.
			/// </summary>
			[Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
			protected override unsafe Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
			{
				// Builds a Java array from the managed arguments; the finally block then copies
				// any changes Java made back into @params before releasing the local reference.
				IntPtr nativeParams = JNIEnv.NewArray<Java.Lang.Object>(@params);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeParams);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, args);
					return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// The copy-back and release run only for a non-null array.
					if (@params != null)
					{
						JNIEnv.CopyArray<Java.Lang.Object>(nativeParams, @params);
						JNIEnv.DeleteLocalRef(nativeParams);
					}
				}
			}

			static Delegate GetDoInBackground_arrayLjava_lang_String_Handler()
			{
				if (cb_doInBackground_arrayLjava_lang_String_ == null)
					cb_doInBackground_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_DoInBackground_arrayLjava_lang_String_));
				return cb_doInBackground_arrayLjava_lang_String_;
			}

			static IntPtr n_DoInBackground_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_paths)
			{
				var task = Java.Lang.Object.GetObject<SaveImageDataAsyncTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// String arrays are copied element by element into managed strings; changes are
				// written back to the Java array only when the copy is non-null.
				var paths = (string[])JNIEnv.GetArray(native_paths, JniHandleOwnership.DoNotTransfer, typeof(string));
				IntPtr result = JNIEnv.ToLocalJniHandle(task.DoInBackground(paths));
				if (paths != null)
					JNIEnv.CopyArray(paths, native_paths);
				return result;
			}

			/// <summary>
			/// A separate overload from the Object[] version, selected by its
			/// "([Ljava/lang/String;)Ljava/lang/Boolean;" signature; the result is a boxed Java
			/// Boolean, not a managed bool, so it can be null.
			/// </summary>
			[Register("doInBackground", "([Ljava/lang/String;)Ljava/lang/Boolean;", "GetDoInBackground_arrayLjava_lang_String_Handler")]
			protected virtual unsafe Java.Lang.Boolean DoInBackground(params string[] paths)
			{
				// NewArray copies the managed strings into a new Java string array held as a local
				// reference.
				IntPtr nativePaths = JNIEnv.NewArray(paths);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativePaths);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/String;)Ljava/lang/Boolean;", this, args);
					return Java.Lang.Object.GetObject<Java.Lang.Boolean>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					if (paths != null)
					{
						// Edits made by Java to the string array are copied back into paths before
						// the local reference is released.
						JNIEnv.CopyArray(nativePaths, paths);
						JNIEnv.DeleteLocalRef(nativePaths);
					}
				}
			}

			static Delegate GetOnPostExecute_Ljava_lang_Boolean_Handler()
			{
				if (cb_onPostExecute_Ljava_lang_Boolean_ == null)
					cb_onPostExecute_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnPostExecute_Ljava_lang_Boolean_));
				return cb_onPostExecute_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// AsyncTask delivers onPostExecute on the UI thread with the value that doInBackground
			/// returned.
			/// </summary>
			static void n_OnPostExecute_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				var task = Java.Lang.Object.GetObject<SaveImageDataAsyncTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var result = Java.Lang.Object.GetObject<Java.Lang.Boolean>(native_result, JniHandleOwnership.DoNotTransfer);
				task.OnPostExecute(result);
			}

			[Register("onPostExecute", "(Ljava/lang/Boolean;)V", "GetOnPostExecute_Ljava_lang_Boolean_Handler")]
			protected virtual unsafe void OnPostExecute(Java.Lang.Boolean result)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null result is passed on as a null reference rather than treated as false.
				args[0] = new JniArgumentValue(result == null ? IntPtr.Zero : result.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onPostExecute.(Ljava/lang/Boolean;)V", this, args);
			}
		}
	}
}
