/*
 * Exposes the Java class com/valsato/app/ui/CartActivity to C# as a peer type with one protected
 * virtual method, ToEditBook. A C# call packs the Context, Class and int into JNI arguments and
 * invokes the Java method virtually. A Java call to toEditBook comes back through n_ToEditBook,
 * which wraps the raw handles as managed objects and calls the C# method, so a subclass override
 * receives it. The callback delegate is created once on demand and cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='CartActivity']"
	[global::Android.Runtime.Register ("com/valsato/app/ui/CartActivity", DoNotGenerateAcw=true)]
	public class CartActivity : global::Com.Valsato.App.UI.BaseActivity {
		/// <summary>
		/// Per-type table that resolves the Java class and caches method IDs for the properties and
		/// calls below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/ui/CartActivity", typeof (CartActivity));

		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java instance, and transfer decides who releases javaReference.
		/// </summary>
		protected CartActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_toEditBook_Landroid_content_Context_Ljava_lang_Class_I;
#pragma warning disable 0169
		static Delegate GetToEditBook_Landroid_content_Context_Ljava_lang_Class_IHandler ()
		{
			// The delegate is created lazily and kept in the static field, so it is reused for
			// every later request.
			if (cb_toEditBook_Landroid_content_Context_Ljava_lang_Class_I == null)
				cb_toEditBook_Landroid_content_Context_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_ToEditBook_Landroid_content_Context_Ljava_lang_Class_I);
			return cb_toEditBook_Landroid_content_Context_Ljava_lang_Class_I;
		}

		static void n_ToEditBook_Landroid_content_Context_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			// DoNotTransfer applies to all three lookups because the handles belong to the JNI
			// call frame and must stay valid for Java.
			global::Com.Valsato.App.UI.CartActivity __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.UI.CartActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ToEditBook (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.ui']/class[@name='CartActivity']/constructor[@name='CartActivity' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe CartActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when a Java object backs this peer, and then no new
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Android.Runtime.RegisterAttribute ("toEditBook", "(Landroid/content/Context;Ljava/lang/Class;I)V", "GetToEditBook_Landroid_content_Context_Ljava_lang_Class_IHandler")]
		protected virtual unsafe void ToEditBook (global::Android.Content.Context p0, global::Java.Lang.Class p1, int p2)
		{
				var __args = stackalloc JniArgumentValue [3];
				// Null objects are passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The signature encodes Context, Class and int parameters with a void return, and
				// it must match the Java method for the lookup to succeed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toEditBook.(Landroid/content/Context;Ljava/lang/Class;I)V", this, __args);
		}
	}
}
