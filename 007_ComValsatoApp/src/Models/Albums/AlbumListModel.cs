/*
 * Binds the Java class AlbumListModel as a managed peer with no callable members, only the handle
 * plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Albums
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.albums']/class[@name='AlbumListModel']"
	[Register ("com/valsato/app/models/albums/AlbumListModel", DoNotGenerateAcw=true)]
	public class AlbumListModel : global::Java.Lang.Object {

		/// <summary>
		/// The handle and type reported below come from this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/albums/AlbumListModel", typeof (AlbumListModel));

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
		/// The runtime uses this to wrap an existing Java object; there is no public constructor.
		/// </summary>
		protected AlbumListModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
