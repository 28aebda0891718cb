/*
 * Managed wrapper for the Java class com/valsato/app/models/facebook/FacebookAlbumModel; it
 * exposes none of that class's data, so code holding one can only pass it on or use what
 * Java.Lang.Object offers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Models.Facebook
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.models.facebook']/class[@name='FacebookAlbumModel']"
	[Register ("com/valsato/app/models/facebook/FacebookAlbumModel", DoNotGenerateAcw=true)]
	public class FacebookAlbumModel : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/valsato/app/models/facebook/FacebookAlbumModel", typeof (FacebookAlbumModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; both come from the static _members, not
		/// from GetType, so a subclass still reports this type unless it overrides the property.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected FacebookAlbumModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
