/*
 * Exposes five string fields of a Java class as static properties. None is const, so each read
 * crosses JNI and returns a new .NET copy of the current Java string, and each write replaces the
 * value that Java code and later managed reads see. Because the values exist only at run time,
 * they cannot be used where C# demands constants, such as case labels or attribute arguments.
 * Instances hold no state; all access goes through the static _members descriptor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Constants
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']"
	[Register ("com/valsato/app/constants/TipsPage", DoNotGenerateAcw=true)]
	public class TipsPage : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/field[@name='BOOK_ACTIVITY_COVER']"
		[Register ("BOOK_ACTIVITY_COVER")]
		public static string BookActivityCover {
			get {
				// GetObjectValue yields a local reference to the Java String. TransferLocalRef
				// lets GetString free it after copying, so reading in a loop does not pile up
				// references.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("BOOK_ACTIVITY_COVER.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString builds a Java copy of value as a local reference that this setter owns
				// until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("BOOK_ACTIVITY_COVER.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					// Released in finally so the reference goes away even when SetValue throws;
					// the static field keeps its own reference to the string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/field[@name='BOOK_ACTIVITY_INSIDE']"
		[Register ("BOOK_ACTIVITY_INSIDE")]
		public static string BookActivityInside {
			get {
				// Same read path as BookActivityCover; only the field name in the key differs.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("BOOK_ACTIVITY_INSIDE.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("BOOK_ACTIVITY_INSIDE.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/field[@name='BOOK_SELF']"
		[Register ("BOOK_SELF")]
		public static string BookSelf {
			// Another live read: a result kept in a variable will not track later writes to the
			// Java field.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("BOOK_SELF.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("BOOK_SELF.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/field[@name='EDIT_PHOTO']"
		[Register ("EDIT_PHOTO")]
		public static string EditPhoto {
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("EDIT_PHOTO.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("EDIT_PHOTO.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/field[@name='PAGE_REARRANGE']"
		[Register ("PAGE_REARRANGE")]
		public static string PageRearrange {
			// Last of the five string fields. Its key, like the others, pairs the Java name with
			// the String descriptor.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("PAGE_REARRANGE.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("PAGE_REARRANGE.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java class handle taken from _members on each access rather than stored here.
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
		/// Wraps an existing Java object of this class; transfer decides whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected TipsPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='TipsPage']/constructor[@name='TipsPage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TipsPage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java peer is already attached, keeping one Java object per
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object through the ()V signature, passing the runtime type so a
				// managed subclass maps to its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Bound before FinishCreateInstance, which receives this object and needs its
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Single JNI descriptor for the Java class, initialised before any property above can read
		/// it. Its class name must match the Register attribute.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/valsato/app/constants/TipsPage", typeof (TipsPage));
	}
}
