/*
 * Binds a Java class holding eight integer service codes as C# const fields, with only the JNI
 * construction plumbing besides. The values are distinct: 1 through 5 and 8 through 10, with 6 and
 * 7 unused, so they can label switch cases without overlap. Each const is fixed into callers at
 * compile time and does not follow later changes to the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Constants
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']"
	[Register ("com/valsato/app/constants/ServiceCode", DoNotGenerateAcw=true)]
	public class ServiceCode : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='BOOK_SERVICE']"
		[Register ("BOOK_SERVICE")]
		public const int BookService = 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='CLUSTER_SERVICE']"
		[Register ("CLUSTER_SERVICE")]
		public const int ClusterService = 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='COSTCO_SERVICE']"
		[Register ("COSTCO_SERVICE")]
		public const int CostcoService = 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='FACEBOOK_SERVICE']"
		[Register ("FACEBOOK_SERVICE")]
		public const int FacebookService = 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='GOOGLE_SERVICE']"
		[Register ("GOOGLE_SERVICE")]
		public const int GoogleService = 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='INSTAGRAM_SERVICE']"
		[Register ("INSTAGRAM_SERVICE")]
		public const int InstagramService = 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='PHOTO_SYNC_SERVICE']"
		[Register ("PHOTO_SYNC_SERVICE")]
		public const int PhotoSyncService = 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/field[@name='TRAY_SERVICE']"
		[Register ("TRAY_SERVICE")]
		public const int TrayService = 9;

		/// <summary>
		/// Java class handle read from _members each time. It is valid while that descriptor holds
		/// the class reference.
		/// </summary>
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

		/// <summary>
		/// Adopts an existing Java object as this wrapper's peer; transfer decides whether the
		/// wrapper now owns javaReference.
		/// </summary>
		protected ServiceCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ServiceCode']/constructor[@name='ServiceCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ServiceCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer is already attached, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocation uses the ()V signature and the runtime type, so a subclass gets its
				// own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must exist before FinishCreateInstance, which works on this object's
				// peer; the wrapper takes over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Descriptor shared by construction and class lookup. Its class name must match the
		/// Register attribute above.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/valsato/app/constants/ServiceCode", typeof (ServiceCode));
	}
}
