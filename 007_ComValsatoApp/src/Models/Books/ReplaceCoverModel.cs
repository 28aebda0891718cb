/*
 * Gives managed code read and write access, over JNI, to the fields of a Java model object used
 * for replacing a cover. The fields are a crop rectangle in doubles, a photo box position and size
 * in floats, rotation, selected filter and an enhancement value in ints, an edited flag, and
 * several string identifiers plus a filtered image URL. No value is stored on the managed side.
 * Each property getter or setter looks up its Java method by name and signature through the static
 * _members table and invokes it on the Java instance. For each accessor, a lazily cached delegate
 * and a static n_ callback carry calls the other way, so Java can reach a managed override. An
 * instance needs a Java handle from one of the two constructors before any property call.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Valsato.App.Models.Books
{
	/// <summary>
	/// Ties this managed type to the named Java class. DoNotGenerateAcw=true means no Java wrapper
	/// class is emitted for it, so the named Java class must already exist. Implementing
	/// ISerializable makes the Java peer usable wherever a java.io.Serializable is required.
	/// </summary>
	[global::Android.Runtime.Register ("com/valsato/app/models/books/ReplaceCoverModel", DoNotGenerateAcw=true)]
	public class ReplaceCoverModel : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Returns the raw JNI class reference that _members resolved for the Java class. It is the
		/// same handle ThresholdClass reports, exposed internally for code in the assembly that
		/// needs the jclass itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's member table, so base-class calls resolve
		/// against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type this
		/// wrapper stands for. Both come from _members, so they stay consistent with the method
		/// lookups below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// A managed subclass has a runtime type different from this one. The member table uses
		/// that difference to make a non-virtual call to this class's own Java accessor, so a base
		/// call from an override does not loop back into it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the given reference or only copies it. GetObject in the n_ callbacks reaches this path
		/// when a Java instance arrives that has no managed wrapper yet.
		/// </summary>
		protected ReplaceCoverModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Exposes the Java no-argument constructor. The signature ()V means no parameters and a
		/// void return.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ReplaceCoverModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Key for the member table's constructor lookup. It holds only the signature, because
			// constructors share the fixed JNI name.
			const string __id = "()V";

			// A non-zero handle means the Java object already exists, for example when Java
			// created it first and this managed peer is being attached. Continuing would create a
			// second Java object, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates for GetType() rather than for ReplaceCoverModel itself, so a managed
			// subclass gets an instance of its own Java counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef makes this wrapper take ownership: it keeps a lasting reference and
			// releases the local one returned by the allocation.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction for the same constructor ID. It runs after SetHandle because
			// it works on the handle this wrapper now holds.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Static cache for the delegate that Java's getBookLayoutId is bound to when a managed
		/// subclass overrides the getter. It stays null until the handler is first requested, and
		/// all instances share it.
		/// </summary>
		static Delegate cb_getBookLayoutId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the getter's
		/// Register attribute.
		/// </summary>
		static Delegate GetGetBookLayoutIdHandler ()
		{
			// The delegate is built only once. JNINativeWrapper.CreateDelegate wraps
			// n_GetBookLayoutId so a managed exception is handled at the boundary instead of
			// unwinding into Java.
			if (cb_getBookLayoutId == null)
				cb_getBookLayoutId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBookLayoutId);
			return cb_getBookLayoutId;
		}

		/// <summary>
		/// Entry point from Java. The environment and the Java this arrive as raw pointers, and the
		/// result must be a Java string reference.
		/// </summary>
		static IntPtr n_GetBookLayoutId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the JNI call frame.
			// GetObject finds or builds the managed wrapper without taking that reference over.
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a subclass override supplies the value. The
			// managed string is converted into a new Java string that is returned to the caller.
			return JNIEnv.NewString (__this.BookLayoutId);
		}

		/// <summary>
		/// Cache for the setter's delegate, filled on first request in the same way as the
		/// getter's.
		/// </summary>
		static Delegate cb_setBookLayoutId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the setter's Register attribute.
		/// </summary>
		static Delegate GetSetBookLayoutId_Ljava_lang_String_Handler ()
		{
			// Built once. Later registrations reuse the same delegate instance.
			if (cb_setBookLayoutId_Ljava_lang_String_ == null)
				cb_setBookLayoutId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookLayoutId_Ljava_lang_String_);
			return cb_setBookLayoutId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the new value as a Java string reference, native_p0, alongside the instance
		/// pointer.
		/// </summary>
		static void n_SetBookLayoutId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed wrapper for the Java instance without owning its reference.
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is owned by the caller, so the text is only copied into a
			// managed string and the reference is left alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so an overriding setter in a subclass runs.
			__this.BookLayoutId = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getBookLayoutId' and count(parameter)=0]"
		public virtual unsafe string BookLayoutId {
			// Maps the getter to Java getBookLayoutId. The signature ()Ljava/lang/String; means no
			// arguments and a String return. The third argument names the handler used when a
			// subclass overrides this getter.
			[Register ("getBookLayoutId", "()Ljava/lang/String;", "GetGetBookLayoutIdHandler")]
			get {
				// The key is name and signature joined by a dot. The member table resolves the
				// method ID for this key and caches it, so later calls skip the lookup.
				const string __id = "getBookLayoutId.()Ljava/lang/String;";
				// Returns a JNI local reference to the Java String result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the text, and TransferLocalRef deletes the local reference
				// afterwards, so repeated reads do not pile up local references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Maps the setter to Java setBookLayoutId. It takes one String and returns void.
			[Register ("setBookLayoutId", "(Ljava/lang/String;)V", "GetSetBookLayoutId_Ljava_lang_String_Handler")]
			set {
				// Lookup key for the setter, built like the getter's.
				const string __id = "setBookLayoutId.(Ljava/lang/String;)V";
				// Creates a Java string local reference that this setter owns until its finally
				// block runs.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try/finally releases the local reference even when the Java method throws
				// and the exception propagates.
				try {
					// One argument slot is allocated on the stack, so the call allocates nothing
					// on the heap.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the reference to the new Java string, not the managed string.
					__args [0] = new JniArgumentValue (native_value);
					// Void virtual call on this instance's Java object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference created above. The Java object keeps
					// whatever reference it stored itself.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java getCropHeight, created on first request and shared by every
		/// instance.
		/// </summary>
		static Delegate cb_getCropHeight;
#pragma warning disable 0169
		/// <summary>
		/// Found by the runtime through the name in the CropHeight getter's Register attribute.
		/// </summary>
		static Delegate GetGetCropHeightHandler ()
		{
			// Built once. Later calls return the cached delegate.
			if (cb_getCropHeight == null)
				cb_getCropHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetCropHeight);
			return cb_getCropHeight;
		}

		/// <summary>
		/// A Java double maps straight to a C# double, so no reference is created for the return
		/// value.
		/// </summary>
		static double n_GetCropHeight (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed wrapper without taking over the caller's reference.
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override in a subclass decides what Java gets back.
			return __this.CropHeight;
		}

		/// <summary>
		/// Delegate cache for Java setCropHeight(D)V.
		/// </summary>
		static Delegate cb_setCropHeight_D;
#pragma warning disable 0169
		/// <summary>
		/// Named by the CropHeight setter's Register attribute.
		/// </summary>
		static Delegate GetSetCropHeight_DHandler ()
		{
			// Built once and reused.
			if (cb_setCropHeight_D == null)
				cb_setCropHeight_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetCropHeight_D);
			return cb_setCropHeight_D;
		}

		/// <summary>
		/// The new value arrives as a plain double, so only the instance pointer needs resolving.
		/// </summary>
		static void n_SetCropHeight_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// Finds the managed wrapper of the Java object being updated.
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a subclass override runs.
			__this.CropHeight = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getCropHeight' and count(parameter)=0]"
		public virtual unsafe double CropHeight {
			// ()D means no arguments and a double return.
			[Register ("getCropHeight", "()D", "GetGetCropHeightHandler")]
			get {
				// Lookup key of name and signature for the member table's method cache.
				const string __id = "getCropHeight.()D";
				// The double comes back by value, so nothing needs releasing afterwards.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			// (D)V means one double argument and a void return.
			[Register ("setCropHeight", "(D)V", "GetSetCropHeight_DHandler")]
			set {
				// Key for the setter lookup.
				const string __id = "setCropHeight.(D)V";
				// A single stack slot is enough for the one argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is copied into the slot. Setting 120.5, for example, passes one
				// JniArgumentValue holding 120.5.
				__args [0] = new JniArgumentValue (value);
				// Invokes setCropHeight on the Java object. With no reference created, there is
				// nothing to clean up.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getCropWidth, filled lazily.
		/// </summary>
		static Delegate cb_getCropWidth;
#pragma warning disable 0169
		/// <summary>
		/// Named in the CropWidth getter's Register attribute.
		/// </summary>
		static Delegate GetGetCropWidthHandler ()
		{
			if (cb_getCropWidth == null)
				cb_getCropWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetCropWidth);
			return cb_getCropWidth;
		}

		/// <summary>
		/// Returns the width as a plain double to Java.
		/// </summary>
		static double n_GetCropWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so an override applies.
			return __this.CropWidth;
		}

		/// <summary>
		/// Delegate cache for setCropWidth(D)V.
		/// </summary>
		static Delegate cb_setCropWidth_D;
#pragma warning disable 0169
		static Delegate GetSetCropWidth_DHandler ()
		{
			if (cb_setCropWidth_D == null)
				cb_setCropWidth_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetCropWidth_D);
			return cb_setCropWidth_D;
		}

		/// <summary>
		/// Receives the new width as a double straight from Java.
		/// </summary>
		static void n_SetCropWidth_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.CropWidth = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getCropWidth' and count(parameter)=0]"
		public virtual unsafe double CropWidth {
			// Binds to Java getCropWidth with signature ()D.
			[Register ("getCropWidth", "()D", "GetGetCropWidthHandler")]
			get {
				const string __id = "getCropWidth.()D";
				// Value-type result, so no local reference is involved.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			// Binds to Java setCropWidth with signature (D)V.
			[Register ("setCropWidth", "(D)V", "GetSetCropWidth_DHandler")]
			set {
				const string __id = "setCropWidth.(D)V";
				// One stack slot holds the double argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call, and nothing is left to free.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getCropX.
		/// </summary>
		static Delegate cb_getCropX;
#pragma warning disable 0169
		/// <summary>
		/// Named in the CropX getter's Register attribute.
		/// </summary>
		static Delegate GetGetCropXHandler ()
		{
			if (cb_getCropX == null)
				cb_getCropX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetCropX);
			return cb_getCropX;
		}

		/// <summary>
		/// Returns the X value as a double, with no reference to manage.
		/// </summary>
		static double n_GetCropX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override of CropX supplies this value.
			return __this.CropX;
		}

		/// <summary>
		/// Delegate cache for setCropX(D)V.
		/// </summary>
		static Delegate cb_setCropX_D;
#pragma warning disable 0169
		static Delegate GetSetCropX_DHandler ()
		{
			if (cb_setCropX_D == null)
				cb_setCropX_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetCropX_D);
			return cb_setCropX_D;
		}

		/// <summary>
		/// Incoming X arrives as a plain double.
		/// </summary>
		static void n_SetCropX_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.CropX = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getCropX' and count(parameter)=0]"
		public virtual unsafe double CropX {
			// Java getCropX with signature ()D.
			[Register ("getCropX", "()D", "GetGetCropXHandler")]
			get {
				const string __id = "getCropX.()D";
				// The double is returned by value from the Java call.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			// Java setCropX with signature (D)V.
			[Register ("setCropX", "(D)V", "GetSetCropX_DHandler")]
			set {
				const string __id = "setCropX.(D)V";
				// One stack slot for the argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getCropY.
		/// </summary>
		static Delegate cb_getCropY;
#pragma warning disable 0169
		static Delegate GetGetCropYHandler ()
		{
			if (cb_getCropY == null)
				cb_getCropY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetCropY);
			return cb_getCropY;
		}

		/// <summary>
		/// Returns the Y value as a double.
		/// </summary>
		static double n_GetCropY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override applies.
			return __this.CropY;
		}

		/// <summary>
		/// Delegate cache for setCropY(D)V.
		/// </summary>
		static Delegate cb_setCropY_D;
#pragma warning disable 0169
		static Delegate GetSetCropY_DHandler ()
		{
			if (cb_setCropY_D == null)
				cb_setCropY_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetCropY_D);
			return cb_setCropY_D;
		}

		/// <summary>
		/// Incoming Y arrives as a plain double.
		/// </summary>
		static void n_SetCropY_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.CropY = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getCropY' and count(parameter)=0]"
		public virtual unsafe double CropY {
			// Java getCropY with signature ()D.
			[Register ("getCropY", "()D", "GetGetCropYHandler")]
			get {
				const string __id = "getCropY.()D";
				// The double is returned by value.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			// Java setCropY with signature (D)V.
			[Register ("setCropY", "(D)V", "GetSetCropY_DHandler")]
			set {
				const string __id = "setCropY.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call, and no references are created.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java isEdited. The Java getter uses the is prefix, which the managed
		/// property name drops.
		/// </summary>
		static Delegate cb_isEdited;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Edited getter's Register attribute.
		/// </summary>
		static Delegate GetIsEditedHandler ()
		{
			if (cb_isEdited == null)
				cb_isEdited = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEdited);
			return cb_isEdited;
		}

		/// <summary>
		/// The bool result is passed back to Java as a boolean.
		/// </summary>
		static bool n_IsEdited (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual Edited property.
			return __this.Edited;
		}

		/// <summary>
		/// Delegate cache for setEdited(Z)V.
		/// </summary>
		static Delegate cb_setEdited_Z;
#pragma warning disable 0169
		static Delegate GetSetEdited_ZHandler ()
		{
			if (cb_setEdited_Z == null)
				cb_setEdited_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEdited_Z);
			return cb_setEdited_Z;
		}

		/// <summary>
		/// Receives the flag as a bool converted from the Java boolean.
		/// </summary>
		static void n_SetEdited_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.Edited = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='isEdited' and count(parameter)=0]"
		public virtual unsafe bool Edited {
			// ()Z means no arguments and a boolean return. The Java method name is isEdited, not
			// getEdited.
			[Register ("isEdited", "()Z", "GetIsEditedHandler")]
			get {
				const string __id = "isEdited.()Z";
				// Boolean result returned by value.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// (Z)V means one boolean argument and a void return.
			[Register ("setEdited", "(Z)V", "GetSetEdited_ZHandler")]
			set {
				const string __id = "setEdited.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is wrapped in one argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getFilteredImageUrl.
		/// </summary>
		static Delegate cb_getFilteredImageUrl;
#pragma warning disable 0169
		/// <summary>
		/// Named in the FilteredImageUrl getter's Register attribute.
		/// </summary>
		static Delegate GetGetFilteredImageUrlHandler ()
		{
			if (cb_getFilteredImageUrl == null)
				cb_getFilteredImageUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilteredImageUrl);
			return cb_getFilteredImageUrl;
		}

		/// <summary>
		/// Must return a Java string reference for the URL.
		/// </summary>
		static IntPtr n_GetFilteredImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string for the caller.
			return JNIEnv.NewString (__this.FilteredImageUrl);
		}

		/// <summary>
		/// Delegate cache for setFilteredImageUrl.
		/// </summary>
		static Delegate cb_setFilteredImageUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFilteredImageUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setFilteredImageUrl_Ljava_lang_String_ == null)
				cb_setFilteredImageUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFilteredImageUrl_Ljava_lang_String_);
			return cb_setFilteredImageUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// The URL arrives as a Java string reference owned by the caller.
		/// </summary>
		static void n_SetFilteredImageUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the text without taking over the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.FilteredImageUrl = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getFilteredImageUrl' and count(parameter)=0]"
		public virtual unsafe string FilteredImageUrl {
			// Java getFilteredImageUrl: no arguments, String result.
			[Register ("getFilteredImageUrl", "()Ljava/lang/String;", "GetGetFilteredImageUrlHandler")]
			get {
				const string __id = "getFilteredImageUrl.()Ljava/lang/String;";
				// Returns a local reference to the Java String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and deletes the local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Java setFilteredImageUrl: one String argument, void result.
			[Register ("setFilteredImageUrl", "(Ljava/lang/String;)V", "GetSetFilteredImageUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFilteredImageUrl.(Ljava/lang/String;)V";
				// A new local reference that this setter must release.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try/finally guarantees the release even if the Java call throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Passes the Java string reference in the single argument slot.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument reference once the call has returned or thrown.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java getIsEnhanced. Despite the name, the value is an int, not a
		/// boolean.
		/// </summary>
		static Delegate cb_getIsEnhanced;
#pragma warning disable 0169
		/// <summary>
		/// Named in the IsEnhanced getter's Register attribute.
		/// </summary>
		static Delegate GetGetIsEnhancedHandler ()
		{
			if (cb_getIsEnhanced == null)
				cb_getIsEnhanced = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIsEnhanced);
			return cb_getIsEnhanced;
		}

		/// <summary>
		/// Returns the int unchanged to Java.
		/// </summary>
		static int n_GetIsEnhanced (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so an override applies.
			return __this.IsEnhanced;
		}

		/// <summary>
		/// Delegate cache for setIsEnhanced(I)V.
		/// </summary>
		static Delegate cb_setIsEnhanced_I;
#pragma warning disable 0169
		static Delegate GetSetIsEnhanced_IHandler ()
		{
			if (cb_setIsEnhanced_I == null)
				cb_setIsEnhanced_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIsEnhanced_I);
			return cb_setIsEnhanced_I;
		}

		/// <summary>
		/// Receives the int value directly.
		/// </summary>
		static void n_SetIsEnhanced_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.IsEnhanced = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getIsEnhanced' and count(parameter)=0]"
		public virtual unsafe int IsEnhanced {
			[Register ("getIsEnhanced", "()I", "GetGetIsEnhancedHandler")]
			get {
				const string __id = "getIsEnhanced.()I";
				// The int comes back by value.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// (I)V means one int argument and a void return.
			[Register ("setIsEnhanced", "(I)V", "GetSetIsEnhanced_IHandler")]
			set {
				const string __id = "setIsEnhanced.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is wrapped in one argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getLayoutID. This is a separate Java method from
		/// getBookLayoutId, and each has its own handlers.
		/// </summary>
		static Delegate cb_getLayoutID;
#pragma warning disable 0169
		/// <summary>
		/// Named in the LayoutID getter's Register attribute.
		/// </summary>
		static Delegate GetGetLayoutIDHandler ()
		{
			if (cb_getLayoutID == null)
				cb_getLayoutID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutID);
			return cb_getLayoutID;
		}

		/// <summary>
		/// Returns a new Java string built from the managed value.
		/// </summary>
		static IntPtr n_GetLayoutID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, then conversion to a Java string for the caller.
			return JNIEnv.NewString (__this.LayoutID);
		}

		/// <summary>
		/// Delegate cache for setLayoutID.
		/// </summary>
		static Delegate cb_setLayoutID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLayoutID_Ljava_lang_String_Handler ()
		{
			if (cb_setLayoutID_Ljava_lang_String_ == null)
				cb_setLayoutID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLayoutID_Ljava_lang_String_);
			return cb_setLayoutID_Ljava_lang_String_;
		}

		/// <summary>
		/// The new identifier arrives as a caller-owned string reference.
		/// </summary>
		static void n_SetLayoutID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the text only, leaving ownership with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.LayoutID = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getLayoutID' and count(parameter)=0]"
		public virtual unsafe string LayoutID {
			// Java getLayoutID: no arguments, String result.
			[Register ("getLayoutID", "()Ljava/lang/String;", "GetGetLayoutIDHandler")]
			get {
				const string __id = "getLayoutID.()Ljava/lang/String;";
				// Local reference to the returned Java String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text, then releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Java setLayoutID: one String argument, void result.
			[Register ("setLayoutID", "(Ljava/lang/String;)V", "GetSetLayoutID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLayoutID.(Ljava/lang/String;)V";
				// Creates a local reference that the finally block frees.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Void call with the string reference as its only argument.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference even on failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoBoxHeight. Photo box values are floats, unlike the
		/// double crop values.
		/// </summary>
		static Delegate cb_getPhotoBoxHeight;
#pragma warning disable 0169
		/// <summary>
		/// Named in the PhotoBoxHeight getter's Register attribute.
		/// </summary>
		static Delegate GetGetPhotoBoxHeightHandler ()
		{
			if (cb_getPhotoBoxHeight == null)
				cb_getPhotoBoxHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhotoBoxHeight);
			return cb_getPhotoBoxHeight;
		}

		/// <summary>
		/// A Java float maps straight to a C# float.
		/// </summary>
		static float n_GetPhotoBoxHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property.
			return __this.PhotoBoxHeight;
		}

		/// <summary>
		/// Delegate cache for setPhotoBoxHeight(F)V.
		/// </summary>
		static Delegate cb_setPhotoBoxHeight_F;
#pragma warning disable 0169
		static Delegate GetSetPhotoBoxHeight_FHandler ()
		{
			if (cb_setPhotoBoxHeight_F == null)
				cb_setPhotoBoxHeight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhotoBoxHeight_F);
			return cb_setPhotoBoxHeight_F;
		}

		/// <summary>
		/// Receives the height as a plain float.
		/// </summary>
		static void n_SetPhotoBoxHeight_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.PhotoBoxHeight = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoBoxHeight' and count(parameter)=0]"
		public virtual unsafe float PhotoBoxHeight {
			// ()F means no arguments and a float return.
			[Register ("getPhotoBoxHeight", "()F", "GetGetPhotoBoxHeightHandler")]
			get {
				const string __id = "getPhotoBoxHeight.()F";
				// Single is the .NET name for float, so this returns the value unchanged.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// (F)V means one float argument and a void return.
			[Register ("setPhotoBoxHeight", "(F)V", "GetSetPhotoBoxHeight_FHandler")]
			set {
				const string __id = "setPhotoBoxHeight.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is wrapped in one argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoBoxWidth.
		/// </summary>
		static Delegate cb_getPhotoBoxWidth;
#pragma warning disable 0169
		static Delegate GetGetPhotoBoxWidthHandler ()
		{
			if (cb_getPhotoBoxWidth == null)
				cb_getPhotoBoxWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhotoBoxWidth);
			return cb_getPhotoBoxWidth;
		}

		/// <summary>
		/// Returns the width as a float.
		/// </summary>
		static float n_GetPhotoBoxWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override applies.
			return __this.PhotoBoxWidth;
		}

		/// <summary>
		/// Delegate cache for setPhotoBoxWidth(F)V.
		/// </summary>
		static Delegate cb_setPhotoBoxWidth_F;
#pragma warning disable 0169
		static Delegate GetSetPhotoBoxWidth_FHandler ()
		{
			if (cb_setPhotoBoxWidth_F == null)
				cb_setPhotoBoxWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhotoBoxWidth_F);
			return cb_setPhotoBoxWidth_F;
		}

		/// <summary>
		/// Receives the width as a float.
		/// </summary>
		static void n_SetPhotoBoxWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.PhotoBoxWidth = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoBoxWidth' and count(parameter)=0]"
		public virtual unsafe float PhotoBoxWidth {
			// Java getPhotoBoxWidth with signature ()F.
			[Register ("getPhotoBoxWidth", "()F", "GetGetPhotoBoxWidthHandler")]
			get {
				const string __id = "getPhotoBoxWidth.()F";
				// Float returned by value.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// Java setPhotoBoxWidth with signature (F)V.
			[Register ("setPhotoBoxWidth", "(F)V", "GetSetPhotoBoxWidth_FHandler")]
			set {
				const string __id = "setPhotoBoxWidth.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call, and nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoBoxXCoordinate.
		/// </summary>
		static Delegate cb_getPhotoBoxXCoordinate;
#pragma warning disable 0169
		static Delegate GetGetPhotoBoxXCoordinateHandler ()
		{
			if (cb_getPhotoBoxXCoordinate == null)
				cb_getPhotoBoxXCoordinate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhotoBoxXCoordinate);
			return cb_getPhotoBoxXCoordinate;
		}

		/// <summary>
		/// Returns the X coordinate as a float.
		/// </summary>
		static float n_GetPhotoBoxXCoordinate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property.
			return __this.PhotoBoxXCoordinate;
		}

		/// <summary>
		/// Delegate cache for setPhotoBoxXCoordinate(F)V.
		/// </summary>
		static Delegate cb_setPhotoBoxXCoordinate_F;
#pragma warning disable 0169
		static Delegate GetSetPhotoBoxXCoordinate_FHandler ()
		{
			if (cb_setPhotoBoxXCoordinate_F == null)
				cb_setPhotoBoxXCoordinate_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhotoBoxXCoordinate_F);
			return cb_setPhotoBoxXCoordinate_F;
		}

		/// <summary>
		/// Receives the X coordinate as a float.
		/// </summary>
		static void n_SetPhotoBoxXCoordinate_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.PhotoBoxXCoordinate = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoBoxXCoordinate' and count(parameter)=0]"
		public virtual unsafe float PhotoBoxXCoordinate {
			// Java getPhotoBoxXCoordinate with signature ()F.
			[Register ("getPhotoBoxXCoordinate", "()F", "GetGetPhotoBoxXCoordinateHandler")]
			get {
				const string __id = "getPhotoBoxXCoordinate.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// Java setPhotoBoxXCoordinate with signature (F)V.
			[Register ("setPhotoBoxXCoordinate", "(F)V", "GetSetPhotoBoxXCoordinate_FHandler")]
			set {
				const string __id = "setPhotoBoxXCoordinate.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One float in the argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoBoxYCoordinate.
		/// </summary>
		static Delegate cb_getPhotoBoxYCoordinate;
#pragma warning disable 0169
		static Delegate GetGetPhotoBoxYCoordinateHandler ()
		{
			if (cb_getPhotoBoxYCoordinate == null)
				cb_getPhotoBoxYCoordinate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhotoBoxYCoordinate);
			return cb_getPhotoBoxYCoordinate;
		}

		/// <summary>
		/// Returns the Y coordinate as a float.
		/// </summary>
		static float n_GetPhotoBoxYCoordinate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override applies.
			return __this.PhotoBoxYCoordinate;
		}

		/// <summary>
		/// Delegate cache for setPhotoBoxYCoordinate(F)V.
		/// </summary>
		static Delegate cb_setPhotoBoxYCoordinate_F;
#pragma warning disable 0169
		static Delegate GetSetPhotoBoxYCoordinate_FHandler ()
		{
			if (cb_setPhotoBoxYCoordinate_F == null)
				cb_setPhotoBoxYCoordinate_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhotoBoxYCoordinate_F);
			return cb_setPhotoBoxYCoordinate_F;
		}

		/// <summary>
		/// Receives the Y coordinate as a float.
		/// </summary>
		static void n_SetPhotoBoxYCoordinate_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.PhotoBoxYCoordinate = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoBoxYCoordinate' and count(parameter)=0]"
		public virtual unsafe float PhotoBoxYCoordinate {
			// Java getPhotoBoxYCoordinate with signature ()F.
			[Register ("getPhotoBoxYCoordinate", "()F", "GetGetPhotoBoxYCoordinateHandler")]
			get {
				const string __id = "getPhotoBoxYCoordinate.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// Java setPhotoBoxYCoordinate with signature (F)V.
			[Register ("setPhotoBoxYCoordinate", "(F)V", "GetSetPhotoBoxYCoordinate_FHandler")]
			set {
				const string __id = "setPhotoBoxYCoordinate.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call with one float argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoBoxid. The lower-case id is kept exactly, because it
		/// must match the Java method name.
		/// </summary>
		static Delegate cb_getPhotoBoxid;
#pragma warning disable 0169
		/// <summary>
		/// Named in the PhotoBoxid getter's Register attribute.
		/// </summary>
		static Delegate GetGetPhotoBoxidHandler ()
		{
			if (cb_getPhotoBoxid == null)
				cb_getPhotoBoxid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPhotoBoxid);
			return cb_getPhotoBoxid;
		}

		/// <summary>
		/// Returns a Java string reference for the identifier.
		/// </summary>
		static IntPtr n_GetPhotoBoxid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, then conversion to a new Java string.
			return JNIEnv.NewString (__this.PhotoBoxid);
		}

		/// <summary>
		/// Delegate cache for setPhotoBoxid.
		/// </summary>
		static Delegate cb_setPhotoBoxid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPhotoBoxid_Ljava_lang_String_Handler ()
		{
			if (cb_setPhotoBoxid_Ljava_lang_String_ == null)
				cb_setPhotoBoxid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPhotoBoxid_Ljava_lang_String_);
			return cb_setPhotoBoxid_Ljava_lang_String_;
		}

		/// <summary>
		/// The identifier arrives as a caller-owned string reference.
		/// </summary>
		static void n_SetPhotoBoxid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the text without taking the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.PhotoBoxid = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoBoxid' and count(parameter)=0]"
		public virtual unsafe string PhotoBoxid {
			// Java getPhotoBoxid: no arguments, String result.
			[Register ("getPhotoBoxid", "()Ljava/lang/String;", "GetGetPhotoBoxidHandler")]
			get {
				const string __id = "getPhotoBoxid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and deletes the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Java setPhotoBoxid: one String argument, void result.
			[Register ("setPhotoBoxid", "(Ljava/lang/String;)V", "GetSetPhotoBoxid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPhotoBoxid.(Ljava/lang/String;)V";
				// A local reference owned by this setter until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed whether or not the Java call threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java getPhotoId.
		/// </summary>
		static Delegate cb_getPhotoId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the PhotoId getter's Register attribute.
		/// </summary>
		static Delegate GetGetPhotoIdHandler ()
		{
			if (cb_getPhotoId == null)
				cb_getPhotoId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPhotoId);
			return cb_getPhotoId;
		}

		/// <summary>
		/// Returns a Java string reference for the photo identifier.
		/// </summary>
		static IntPtr n_GetPhotoId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, then conversion for Java.
			return JNIEnv.NewString (__this.PhotoId);
		}

		/// <summary>
		/// Delegate cache for setPhotoId.
		/// </summary>
		static Delegate cb_setPhotoId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPhotoId_Ljava_lang_String_Handler ()
		{
			if (cb_setPhotoId_Ljava_lang_String_ == null)
				cb_setPhotoId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPhotoId_Ljava_lang_String_);
			return cb_setPhotoId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a caller-owned string reference.
		/// </summary>
		static void n_SetPhotoId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the text only.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.PhotoId = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getPhotoId' and count(parameter)=0]"
		public virtual unsafe string PhotoId {
			// Java getPhotoId: no arguments, String result.
			[Register ("getPhotoId", "()Ljava/lang/String;", "GetGetPhotoIdHandler")]
			get {
				const string __id = "getPhotoId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text, then releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Java setPhotoId: one String argument, void result.
			[Register ("setPhotoId", "(Ljava/lang/String;)V", "GetSetPhotoId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPhotoId.(Ljava/lang/String;)V";
				// Creates the argument reference that is freed below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases it even if setPhotoId throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java getRotation.
		/// </summary>
		static Delegate cb_getRotation;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Rotation getter's Register attribute.
		/// </summary>
		static Delegate GetGetRotationHandler ()
		{
			if (cb_getRotation == null)
				cb_getRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRotation);
			return cb_getRotation;
		}

		/// <summary>
		/// Returns the rotation as an int, with no reference involved.
		/// </summary>
		static int n_GetRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property.
			return __this.Rotation;
		}

		/// <summary>
		/// Delegate cache for setRotation(I)V.
		/// </summary>
		static Delegate cb_setRotation_I;
#pragma warning disable 0169
		static Delegate GetSetRotation_IHandler ()
		{
			if (cb_setRotation_I == null)
				cb_setRotation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRotation_I);
			return cb_setRotation_I;
		}

		/// <summary>
		/// Receives the new rotation as an int.
		/// </summary>
		static void n_SetRotation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter.
			__this.Rotation = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getRotation' and count(parameter)=0]"
		public virtual unsafe int Rotation {
			// Java getRotation with signature ()I.
			[Register ("getRotation", "()I", "GetGetRotationHandler")]
			get {
				const string __id = "getRotation.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Java setRotation with signature (I)V.
			[Register ("setRotation", "(I)V", "GetSetRotation_IHandler")]
			set {
				const string __id = "setRotation.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed as is. Setting 90, for example, puts 90 in the single slot,
				// and no range check is made here.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java getSelectedFilter.
		/// </summary>
		static Delegate cb_getSelectedFilter;
#pragma warning disable 0169
		/// <summary>
		/// Named in the SelectedFilter getter's Register attribute.
		/// </summary>
		static Delegate GetGetSelectedFilterHandler ()
		{
			if (cb_getSelectedFilter == null)
				cb_getSelectedFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectedFilter);
			return cb_getSelectedFilter;
		}

		/// <summary>
		/// Returns the selected filter as an int.
		/// </summary>
		static int n_GetSelectedFilter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override applies.
			return __this.SelectedFilter;
		}

		/// <summary>
		/// Delegate cache for setSelectedFilter(I)V.
		/// </summary>
		static Delegate cb_setSelectedFilter_I;
#pragma warning disable 0169
		static Delegate GetSetSelectedFilter_IHandler ()
		{
			if (cb_setSelectedFilter_I == null)
				cb_setSelectedFilter_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectedFilter_I);
			return cb_setSelectedFilter_I;
		}

		/// <summary>
		/// Receives the new selection as an int.
		/// </summary>
		static void n_SetSelectedFilter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Valsato.App.Models.Books.ReplaceCoverModel __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Models.Books.ReplaceCoverModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.SelectedFilter = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='ReplaceCoverModel']/method[@name='getSelectedFilter' and count(parameter)=0]"
		public virtual unsafe int SelectedFilter {
			// Java getSelectedFilter with signature ()I.
			[Register ("getSelectedFilter", "()I", "GetGetSelectedFilterHandler")]
			get {
				const string __id = "getSelectedFilter.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Java setSelectedFilter with signature (I)V.
			[Register ("setSelectedFilter", "(I)V", "GetSetSelectedFilter_IHandler")]
			set {
				const string __id = "setSelectedFilter.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call with one int argument, and nothing to free.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Member table for the Java class, keyed by its JNI name and this managed type. The
		/// constructor, every property accessor, class_ref and the threshold overrides all resolve
		/// through it. It is created when the type initializes, so it is ready before any instance
		/// exists.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/books/ReplaceCoverModel", typeof (ReplaceCoverModel));
	}
}
