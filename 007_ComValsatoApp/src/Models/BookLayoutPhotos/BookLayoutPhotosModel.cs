/*
 * Binds the Java class BookLayoutPhotosModel as a managed peer; none of its fields or methods are
 * exposed to C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.BookLayoutPhotos
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.bookLayoutPhotos']/class[@name='BookLayoutPhotosModel']"
	[Register ("com/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel", DoNotGenerateAcw=true)]
	public class BookLayoutPhotosModel : global::Java.Lang.Object {

		/// <summary>
		/// The handle and type reported below come from this object; its JNI name must match the
		/// Register name on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel", typeof (BookLayoutPhotosModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Only the runtime creates instances, by wrapping an existing Java object.
		/// </summary>
		protected BookLayoutPhotosModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
