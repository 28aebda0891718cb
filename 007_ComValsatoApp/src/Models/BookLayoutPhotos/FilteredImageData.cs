/*
 * Wraps a Java object that pairs an integer filter type with a Bitmap, giving managed code
 * properties that forward get and set over JNI to the Java accessors. The reverse direction uses
 * lazily cached delegates: each Register attribute names a handler that builds a delegate to a
 * static n_ callback, which finds the managed peer and passes the value through the same property.
 * The int travels as a plain JNI value with no reference handling, while the Bitmap crosses as a
 * Java object reference whose ownership each step sets explicitly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.BookLayoutPhotos
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.bookLayoutPhotos']/class[@name='FilteredImageData']"
	[Register ("com/valsato/app/models/bookLayoutPhotos/FilteredImageData", DoNotGenerateAcw=true)]
	public class FilteredImageData : global::Java.Lang.Object {

		/// <summary>
		/// Delegate caches for the filter type callbacks, filled on first request by the handler
		/// methods below and reused afterwards.
		/// </summary>
		static Delegate cb_getFilterType;
		static Delegate cb_setFilterType_I;

#pragma warning disable 0169

		static Delegate GetGetFilterTypeHandler ()
		{
			if (cb_getFilterType == null)
				cb_getFilterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFilterType);
			return cb_getFilterType;
		}

		/// <summary>
		/// An int needs no conversion, so the managed property's value goes straight back to Java.
		/// </summary>
		static int n_GetFilterType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FilterType;
		}

		static Delegate GetSetFilterType_IHandler ()
		{
			if (cb_setFilterType_I == null)
				cb_setFilterType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFilterType_I);
			return cb_setFilterType_I;
		}

		static void n_SetFilterType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FilterType = p0;
		}

#pragma warning restore 0169

		static Delegate cb_getFilteredImageBitmap;
		static Delegate cb_setFilteredImageBitmap_Landroid_graphics_Bitmap_;

#pragma warning disable 0169

		static Delegate GetGetFilteredImageBitmapHandler ()
		{
			if (cb_getFilteredImageBitmap == null)
				cb_getFilteredImageBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilteredImageBitmap);
			return cb_getFilteredImageBitmap;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the managed Bitmap's Java object,
		/// which the Java caller then holds.
		/// </summary>
		static IntPtr n_GetFilteredImageBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FilteredImageBitmap);
		}

		static Delegate GetSetFilteredImageBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setFilteredImageBitmap_Landroid_graphics_Bitmap_ == null)
				cb_setFilteredImageBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFilteredImageBitmap_Landroid_graphics_Bitmap_);
			return cb_setFilteredImageBitmap_Landroid_graphics_Bitmap_;
		}

		static void n_SetFilteredImageBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.BookLayoutPhotos.FilteredImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bitmap argument is wrapped without taking its reference, since it belongs to the
			// Java caller; the wrapper is then assigned through the virtual property.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FilteredImageBitmap = p0;
		}

#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.models.bookLayoutPhotos']/class[@name='FilteredImageData']/constructor[@name='FilteredImageData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FilteredImageData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already in place means this peer already has a Java object, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Handle is set from the new Java object before FinishCreateInstance, which
				// receives this and runs the ()V constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.bookLayoutPhotos']/class[@name='FilteredImageData']/method[@name='getFilterType' and count(parameter)=0]"
		public virtual unsafe int FilterType {
			[Register ("getFilterType", "()I", "GetGetFilterTypeHandler")]
			get {
				const string __id = "getFilterType.()I";
			
					// The Java int comes back directly, with no reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
			[Register ("setFilterType", "(I)V", "GetSetFilterType_IHandler")]
			set {
				const string __id = "setFilterType.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// value is passed as a JNI int, so no local reference is made and the finally
					// block has nothing to free.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.bookLayoutPhotos']/class[@name='FilteredImageData']/method[@name='getFilteredImageBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap FilteredImageBitmap {
			[Register ("getFilteredImageBitmap", "()Landroid/graphics/Bitmap;", "GetGetFilteredImageBitmapHandler")]
			get {
				const string __id = "getFilteredImageBitmap.()Landroid/graphics/Bitmap;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject with TransferLocalRef takes over the local reference returned by
					// the call and returns a Bitmap wrapper for it.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFilteredImageBitmap", "(Landroid/graphics/Bitmap;)V", "GetSetFilteredImageBitmap_Landroid_graphics_Bitmap_Handler")]
			set {
				const string __id = "setFilteredImageBitmap.(Landroid/graphics/Bitmap;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent to Java as a zero handle; otherwise the Bitmap's own handle is
					// passed as is, so unlike the string setters no local reference is created and
					// none needs deleting.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the type to its Java class by JNI name; the constructor and all accessors resolve
		/// their methods through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/bookLayoutPhotos/FilteredImageData", typeof (FilteredImageData));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's Java class handle; ThresholdType below
		/// gives its managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership.
		/// </summary>
		protected FilteredImageData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
