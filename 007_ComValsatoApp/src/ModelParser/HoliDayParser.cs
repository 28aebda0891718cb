/*
 * Exposes the Java class com/valsato/app/modelParser/HoliDayParser to managed code. Its one parse
 * method takes no input, calls the Java method parseHolidayModel through _members, and wraps the
 * returned ArrayList as an IList of HolidayModel. The constructor creates the Java object from a
 * Context, and a cached delegate lets Java reach a managed override of ParseHolidayModel.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.ModelParser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='HoliDayParser']"
	[global::Android.Runtime.Register ("com/valsato/app/modelParser/HoliDayParser", DoNotGenerateAcw=true)]
	public class HoliDayParser : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java class HoliDayParser; the constructor and ParseHolidayModel
		/// resolve their Java members through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/modelParser/HoliDayParser", typeof (HoliDayParser));

		internal static IntPtr class_ref {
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

		protected HoliDayParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='HoliDayParser']/constructor[@name='HoliDayParser' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe HoliDayParser (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so only one Java peer is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// SetHandle must bind the started instance before FinishCreateInstance runs with the
			// same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for parseHolidayModel, assigned on the first handler call.
		/// </summary>
		static Delegate cb_parseHolidayModel;
#pragma warning restore 0169

		/// <summary>
		/// Connector named in the Register attribute. The delegate type has only the JNI
		/// environment and this-reference parameters because the Java method takes no arguments.
		/// </summary>
		static Delegate GetParseHolidayModelHandler ()
		{
			if (cb_parseHolidayModel == null)
				cb_parseHolidayModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ParseHolidayModel);
			return cb_parseHolidayModel;
		}

		/// <summary>
		/// Runs when Java calls parseHolidayModel on a managed subclass. It gets the peer without
		/// ownership, calls the virtual method, and returns the list as a new local JNI reference.
		/// </summary>
		static IntPtr n_ParseHolidayModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.ModelParser.HoliDayParser __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.ModelParser.HoliDayParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.HolidayLayout.HolidayModel>.ToLocalJniHandle (__this.ParseHolidayModel ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valsato.app.modelParser']/class[@name='HoliDayParser']/method[@name='parseHolidayModel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("parseHolidayModel", "()Ljava/util/ArrayList;", "GetParseHolidayModelHandler")]
		[return: global::Android.Runtime.GeneratedEnumerable ()]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.HolidayLayout.HolidayModel> ParseHolidayModel ()
		{
			// Descriptor ()Ljava/util/ArrayList; means no arguments and an ArrayList result.
			const string __id = "parseHolidayModel.()Ljava/util/ArrayList;";
			try {
				// With no arguments to pass, the argument pointer is null and no local references
				// need freeing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JavaList wrapper takes ownership of the returned local reference.
				return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.HolidayLayout.HolidayModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
