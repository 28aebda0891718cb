/*
 * Wraps instances of the Java class com/valsato/app/models/books/BooksModel; DoNotGenerateAcw on
 * the Register attribute means no Java wrapper class is generated, because the Java class already
 * exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Books
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.books']/class[@name='BooksModel']"
	[Register ("com/valsato/app/models/books/BooksModel", DoNotGenerateAcw=true)]
	public class BooksModel : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/books/BooksModel", typeof (BooksModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets Java.Lang.Object tell whether a call comes from this
		/// exact type or from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BooksModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
