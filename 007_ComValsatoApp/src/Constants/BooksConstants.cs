/*
 * Exposes a Java class of integer constants to managed code and lets managed code create instances
 * of it through JNI. The constants are C# const values, so callers compile them in and read them
 * without any call into Java. Each constant's Register attribute names the Java field it mirrors.
 * The constructor and the overridden properties all read one shared static _members table for the
 * class handle and the managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Valsato.App.Constants
{
	/// <java-name>
	/// com/valsato/app/constants/BooksConstants
	/// </java-name>
	[global::Android.Runtime.Register("com/valsato/app/constants/BooksConstants", DoNotGenerateAcw=true)]
	public class BooksConstants : global::Java.Lang.Object {
		/// <summary>
		/// Pairs the JNI class path with the managed type; every member below reaches Java through
		/// it, so the path must match the Java class exactly or lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/constants/BooksConstants", typeof (global::Com.Valsato.App.Constants.BooksConstants));
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table rather than looked
		/// up again.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table instead of the base
		/// class's own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// The base runtime compares against this class handle to tell an instance of exactly this
		/// type from a managed subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Managed counterpart of ThresholdClass, used in the same exact-type check.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether this wrapper takes over
		/// the JNI reference.
		/// </summary>
		protected BooksConstants (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Descriptor ()V means the Java constructor takes no arguments.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BooksConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first, so no second Java
			// object is built.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass get its own Java counterpart rather
			// than this base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor
			// against this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='ADDEDTEXT']"
		[Register ("ADDEDTEXT")]
		public const int Addedtext = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='ADD_PHOTO']"
		[Register ("ADD_PHOTO")]
		public const int AddPhoto = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='BOOK_COVER']"
		[Register ("BOOK_COVER")]
		public const int BookCover = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='BOOK_PAGE']"
		[Register ("BOOK_PAGE")]
		public const int BookPage = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='BOOK_SHELF_UI']"
		[Register ("BOOK_SHELF_UI")]
		public const int BookShelfUi = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='CHANGE_COVER']"
		[Register ("CHANGE_COVER")]
		public const int ChangeCover = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='CREATED_AUTO']"
		[Register ("CREATED_AUTO")]
		public const int CreatedAuto = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='CREATED_USER']"
		[Register ("CREATED_USER")]
		public const int CreatedUser = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='IMAGEEDITED']"
		[Register ("IMAGEEDITED")]
		public const int Imageedited = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='PHOTO_PICKER_UI']"
		[Register ("PHOTO_PICKER_UI")]
		public const int PhotoPickerUi = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='PHOTO_PICKER_UPDATE_COVER']"
		[Register ("PHOTO_PICKER_UPDATE_COVER")]
		public const int PhotoPickerUpdateCover = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='BooksConstants']/field[@name='REARRANGE']"
		[Register ("REARRANGE")]
		public const int Rearrange = 9;

	}
}
