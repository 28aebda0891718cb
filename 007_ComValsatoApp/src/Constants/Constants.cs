/*
 * Makes the app's Java constants class usable from .NET. Fixed values are C# const fields:
 * photo-count limits (30 minimum, 100 maximum, 70 recommended), sizes, dialog and request codes,
 * bundle keys, source tags and endpoint strings, two of which hold upper-case placeholder tokens
 * that callers must replace. Other Java statics become static properties that read or write the
 * live Java field over JNI on every access, through the _members descriptor the constructors also
 * use. A const is copied into calling code at compile time, so it never sees later Java changes;
 * the properties always return the current Java value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Constants
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']"
	[Register ("com/valsato/app/constants/Constants", DoNotGenerateAcw=true)]
	public class Constants : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='AFTER_NOON_BUCKET']"
		[Register ("AFTER_NOON_BUCKET")]
		public const string AfterNoonBucket = "Afternoon";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='API_PREFIX']"
		[Register ("API_PREFIX")]
		public const string ApiPrefix = "https://picasaweb.google.com/data/feed/api/user/";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='BASE_URL']"
		[Register ("BASE_URL")]
		public const string BaseUrl = "file:///android_asset/";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='BASIC_HEIGHT']"
		[Register ("BASIC_HEIGHT")]
		public const float BasicHeight = (float) 1920.0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='BASIC_WIDTH']"
		[Register ("BASIC_WIDTH")]
		public const float BasicWidth = (float) 1080.0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='BUCKETS_NO']"
		[Register ("BUCKETS_NO")]
		public const int BucketsNo = 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='CLUSTER_UPDATE']"
		[Register ("CLUSTER_UPDATE")]
		public const int ClusterUpdate = 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='COVER_WIDTH']"
		[Register ("COVER_WIDTH")]
		public const float CoverWidth = (float) 3300.0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DEFAULT_SELECTED_IMAGE']"
		[Register ("DEFAULT_SELECTED_IMAGE")]
		public const int DefaultSelectedImage = 30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DLG_BOOK_PAGE_DELETE']"
		[Register ("DLG_BOOK_PAGE_DELETE")]
		public const int DlgBookPageDelete = 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DLG_MESSAGE_DELETE_BOOK']"
		[Register ("DLG_MESSAGE_DELETE_BOOK")]
		public const int DlgMessageDeleteBook = 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DLG_MESSAGE_IMG_RESOLUTION']"
		[Register ("DLG_MESSAGE_IMG_RESOLUTION")]
		public const int DlgMessageImgResolution = 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DLG_MESSAGE_IMG_START_OVER']"
		[Register ("DLG_MESSAGE_IMG_START_OVER")]
		public const int DlgMessageImgStartOver = 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DLG_MESSAGE_OK']"
		[Register ("DLG_MESSAGE_OK")]
		public const int DlgMessageOk = 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='Delay']"
		[Register ("Delay")]
		public const int Delay = 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='EVENING_BUCKET']"
		[Register ("EVENING_BUCKET")]
		public const string EveningBucket = "Evening";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='FACEBOOK_BASE_URL']"
		[Register ("FACEBOOK_BASE_URL")]
		public const string FacebookBaseUrl = "https://graph.facebook.com/v2.9/";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='GOOGLE_PICK_ACCOUNT_REQUEST']"
		[Register ("GOOGLE_PICK_ACCOUNT_REQUEST")]
		public const int GooglePickAccountRequest = 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='GOOGLE_REQUEST_AUTHENTICATE']"
		[Register ("GOOGLE_REQUEST_AUTHENTICATE")]
		public const int GoogleRequestAuthenticate = 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='IMAGE_THUMBNAIL_MULTIPLIER']"
		[Register ("IMAGE_THUMBNAIL_MULTIPLIER")]
		public const float ImageThumbnailMultiplier = (float) 0.5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='INSTA_AUTH_URL']"
		[Register ("INSTA_AUTH_URL")]
		public const string InstaAuthUrl = "https://instagram.com/oauth/authorize/";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='INSTA_CALLBACK_URL']"
		[Register ("INSTA_CALLBACK_URL")]
		public const string InstaCallbackUrl = "https://www.photobook-app.example/oauth-success.html";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='INSTA_COVER_IMAGE_LIMIT']"
		[Register ("INSTA_COVER_IMAGE_LIMIT")]
		public const int InstaCoverImageLimit = 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='INSTA_TOKEN_URL']"
		[Register ("INSTA_TOKEN_URL")]
		public const string InstaTokenUrl = "https://instagram.com/oauth/access_token";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_BOOK_PAGE_MODEL']"
		[Register ("KEY_BOOK_PAGE_MODEL")]
		public const string KeyBookPageModel = "KEY_BOOK_PAGE_MODEL";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_BOOK_PAGE_PATH']"
		[Register ("KEY_BOOK_PAGE_PATH")]
		public const string KeyBookPagePath = "KEY_BOOK_PAGE_PATH";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_FROM_ADD_TEXT_FIELD']"
		[Register ("KEY_FROM_ADD_TEXT_FIELD")]
		public const string KeyFromAddTextField = "KEY_FROM_ADD_TEXT_FIELD";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_FROM_EDIT_BOOK_PAGE_TEXT']"
		[Register ("KEY_FROM_EDIT_BOOK_PAGE_TEXT")]
		public const string KeyFromEditBookPageText = "KEY_FROM_EDIT_BOOK_PAGE_TEXT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_FROM_INNER_PAGES']"
		[Register ("KEY_FROM_INNER_PAGES")]
		public const string KeyFromInnerPages = "KEY_FROM_INNER_PAGES";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_HEIGHT']"
		[Register ("KEY_HEIGHT")]
		public const string KeyHeight = "KEY_HEIGHT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_LAYOUT_MODEL']"
		[Register ("KEY_LAYOUT_MODEL")]
		public const string KeyLayoutModel = "KEY_LAYOUT_MODEL";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_POSITION']"
		[Register ("KEY_POSITION")]
		public const string KeyPosition = "KEY_POSITION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_SHOULD_EXPAND_LIST']"
		[Register ("KEY_SHOULD_EXPAND_LIST")]
		public const string KeyShouldExpandList = "key_should_expand_list";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_TAG']"
		[Register ("KEY_TAG")]
		public const string KeyTag = "KEY_TAG";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_TEXT']"
		[Register ("KEY_TEXT")]
		public const string KeyText = "KEY_TEXT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_TEXT_FIELD_VALUE']"
		[Register ("KEY_TEXT_FIELD_VALUE")]
		public const string KeyTextFieldValue = "KEY_TEXT_FIELD_VALUE";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_TEXT_MODEL']"
		[Register ("KEY_TEXT_MODEL")]
		public const string KeyTextModel = "KEY_TEXT_MODEL";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_TOTAL_TEXT_ENTERED']"
		[Register ("KEY_TOTAL_TEXT_ENTERED")]
		public const string KeyTotalTextEntered = "KEY_TOTAL_TEXT_ENTERED";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_USER_CLICKED_MODEL']"
		[Register ("KEY_USER_CLICKED_MODEL")]
		public const string KeyUserClickedModel = "KEY_USER_CLICKED_MODEL";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_USER_ENTERED_TEXT']"
		[Register ("KEY_USER_ENTERED_TEXT")]
		public const string KeyUserEnteredText = "KEY_USER_ENTERED_TEXT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_WIDTH']"
		[Register ("KEY_WIDTH")]
		public const string KeyWidth = "KEY_WIDTH";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='LOW_RESOLUTION_IMAGE_SIZE']"
		[Register ("LOW_RESOLUTION_IMAGE_SIZE")]
		public const int LowResolutionImageSize = 640;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MARGIN']"
		[Register ("MARGIN")]
		public const int Margin = 20;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MARGIN_TEXT']"
		[Register ("MARGIN_TEXT")]
		public const int MarginText = 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MAX_BLEED_ONE_DIRECTION']"
		[Register ("MAX_BLEED_ONE_DIRECTION")]
		public const float MaxBleedOneDirection = (float) 37.5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MAX_REQUIRE_PHOTOS_PER_BOOK']"
		[Register ("MAX_REQUIRE_PHOTOS_PER_BOOK")]
		public const int MaxRequirePhotosPerBook = 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MAX_TEXT_LINE_BACK']"
		[Register ("MAX_TEXT_LINE_BACK")]
		public const int MaxTextLineBack = 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MIN_MILES']"
		[Register ("MIN_MILES")]
		public const int MinMiles = 80467;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MIN_PHOTO_PER_BOOK']"
		[Register ("MIN_PHOTO_PER_BOOK")]
		public const int MinPhotoPerBook = 30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MIN_REQUIRE_PHOTOS_PER_BOOK']"
		[Register ("MIN_REQUIRE_PHOTOS_PER_BOOK")]
		public const int MinRequirePhotosPerBook = 30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MIN_SELECTED_IMAGE']"
		[Register ("MIN_SELECTED_IMAGE")]
		public const int MinSelectedImage = 30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MORNING_BUCKET']"
		[Register ("MORNING_BUCKET")]
		public const string MorningBucket = "Morning";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='RECOMMENDED_PHOTOS_AUTO_BOOK']"
		[Register ("RECOMMENDED_PHOTOS_AUTO_BOOK")]
		public const int RecommendedPhotosAutoBook = 70;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='RECOMMENDED_RAM']"
		[Register ("RECOMMENDED_RAM")]
		public const long RecommendedRam = 800;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SKU']"
		[Register ("SKU")]
		public const string Sku = "SCBook_8by8_Matte_Gloss";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOCIAL_PHOTO_MIN_LIMIT']"
		[Register ("SOCIAL_PHOTO_MIN_LIMIT")]
		public const int SocialPhotoMinLimit = 20;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOURCE_TYPE_CAMERA']"
		[Register ("SOURCE_TYPE_CAMERA")]
		public const string SourceTypeCamera = "camera";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOURCE_TYPE_COSTCO']"
		[Register ("SOURCE_TYPE_COSTCO")]
		public const string SourceTypeCostco = "costco";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOURCE_TYPE_FACEBOOK']"
		[Register ("SOURCE_TYPE_FACEBOOK")]
		public const string SourceTypeFacebook = "fb";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOURCE_TYPE_GOOGLE']"
		[Register ("SOURCE_TYPE_GOOGLE")]
		public const string SourceTypeGoogle = "google";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SOURCE_TYPE_INSTA']"
		[Register ("SOURCE_TYPE_INSTA")]
		public const string SourceTypeInsta = "ig";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SPINE_COLOR']"
		[Register ("SPINE_COLOR")]
		public const string SpineColor = "#000000";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='TIME_DIFFERENCE']"
		[Register ("TIME_DIFFERENCE")]
		public const int TimeDifference = 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='URL_ALBUM_PHOTOS']"
		[Register ("URL_ALBUM_PHOTOS")]
		public const string UrlAlbumPhotos = "https://picasaweb.google.com/data/feed/api/user/_PICASA_USER_/albumid/_ALBUM_ID_?alt=json&imgmax=1600";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='URL_PICASA_ALBUMS']"
		[Register ("URL_PICASA_ALBUMS")]
		public const string UrlPicasaAlbums = "https://picasaweb.google.com/data/feed/api/user/_PICASA_USER_?kind=album&alt=json";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='YEAR_BUCKETS_NO']"
		[Register ("YEAR_BUCKETS_NO")]
		public const int YearBucketsNo = 12;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='one_px_em']"
		[Register ("one_px_em")]
		public const float OnePxEm = (float) 0.0625;

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. javaReference is
		/// adopted as the peer, and transfer tells the base whether this wrapper now owns that
		/// reference or must leave it with whoever passed it in.
		/// </summary>
		protected Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/constructor[@name='Constants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Constants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is still zero after a direct call, because the base received IntPtr.Zero. A
			// non-zero value means a peer was attached during base construction, and returning
			// keeps this instance bound to that single peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the no-argument constructor signature ()V. Passing
				// GetType() instead of typeof(Constants) lets a managed subclass be created as its
				// own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// FinishCreateInstance is handed this object and works on its peer reference, so
				// the handle has to be bound first. TransferLocalRef gives the wrapper ownership
				// of the reference returned above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same ()V signature that started it; the two
				// calls must use matching signatures.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='COVER_DOWN_SCALE']"
		[Register ("COVER_DOWN_SCALE")]
		public static float CoverDownScale {
			// Reads the Java static field on every call instead of caching it. The key is the Java
			// field name, a dot and the JNI type descriptor (here F for float), so a rename or
			// type change on the Java side fails only at run time.
			get {
				return _members.StaticFields.GetSingleValue ("COVER_DOWN_SCALE.F");
			}
			// Writes into the Java static field itself, so the new value is seen by Java code and
			// by every later read through this property.
			set {
				_members.StaticFields.SetValue ("COVER_DOWN_SCALE.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='DISMISS_POPUP']"
		[Register ("DISMISS_POPUP")]
		public static int DismissPopup {
			get {
				return _members.StaticFields.GetInt32Value ("DISMISS_POPUP.I");
			}
			// Any int is accepted; no range check happens before the value reaches Java.
			set {
				_members.StaticFields.SetValue ("DISMISS_POPUP.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='EVENT_DELAY']"
		[Register ("EVENT_DELAY")]
		public static int EventDelay {
			// Separate from the const Delay, whose 0 is fixed into callers at compile time. This
			// value is looked up in the Java class on each access.
			get {
				return _members.StaticFields.GetInt32Value ("EVENT_DELAY.I");
			}
			// Stores straight into the Java field, and later reads from either side return the new
			// value.
			set {
				_members.StaticFields.SetValue ("EVENT_DELAY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='IMAGE_ADAPTER_TYPE_ADD_PHOTO']"
		[Register ("IMAGE_ADAPTER_TYPE_ADD_PHOTO")]
		public static int ImageAdapterTypeAddPhoto {
			// The four ImageAdapterType properties are run-time values rather than constants, so
			// C# cannot use them as switch case labels. Callers have to read them and compare with
			// if/else instead.
			get {
				return _members.StaticFields.GetInt32Value ("IMAGE_ADAPTER_TYPE_ADD_PHOTO.I");
			}
			// Changing one of these affects every reader of the Java field, Java code included,
			// for the rest of the process.
			set {
				_members.StaticFields.SetValue ("IMAGE_ADAPTER_TYPE_ADD_PHOTO.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='IMAGE_ADAPTER_TYPE_BOOK']"
		[Register ("IMAGE_ADAPTER_TYPE_BOOK")]
		public static int ImageAdapterTypeBook {
			// Same I-descriptor lookup as the other adapter types; only the field name in the key
			// differs.
			get {
				return _members.StaticFields.GetInt32Value ("IMAGE_ADAPTER_TYPE_BOOK.I");
			}
			set {
				_members.StaticFields.SetValue ("IMAGE_ADAPTER_TYPE_BOOK.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='IMAGE_ADAPTER_TYPE_GALLERY']"
		[Register ("IMAGE_ADAPTER_TYPE_GALLERY")]
		public static int ImageAdapterTypeGallery {
			// Each adapter-type key names a separate Java field, so writing one leaves the others
			// unchanged.
			get {
				return _members.StaticFields.GetInt32Value ("IMAGE_ADAPTER_TYPE_GALLERY.I");
			}
			set {
				_members.StaticFields.SetValue ("IMAGE_ADAPTER_TYPE_GALLERY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='IMAGE_ADAPTER_TYPE_SOCIAL']"
		[Register ("IMAGE_ADAPTER_TYPE_SOCIAL")]
		public static int ImageAdapterTypeSocial {
			// Last of the four adapter-type codes. Like the others, its value is known only once
			// it is read at run time.
			get {
				return _members.StaticFields.GetInt32Value ("IMAGE_ADAPTER_TYPE_SOCIAL.I");
			}
			set {
				_members.StaticFields.SetValue ("IMAGE_ADAPTER_TYPE_SOCIAL.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='KEY_FROM_COVER_PAGE']"
		[Register ("KEY_FROM_COVER_PAGE")]
		public static string KeyFromCoverPage {
			// Unlike the other KEY_ strings, which are const, this key is read from Java at run
			// time. GetObjectValue yields a local reference to the Java String, and
			// TransferLocalRef lets JNIEnv.GetString delete that reference after copying it into a
			// .NET string, so repeated reads do not accumulate references.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("KEY_FROM_COVER_PAGE.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java copy of value as a local reference, which this setter
				// owns until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Once assigned, the static field holds its own reference to the Java string,
					// so the local one is no longer needed after this call.
					_members.StaticFields.SetValue ("KEY_FROM_COVER_PAGE.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					// Deleted in finally so the local reference is released even if SetValue
					// throws. JNI local references are limited per frame, and a setter called
					// repeatedly would otherwise use them up.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='MAX_SIZE_FOR_IMAGE']"
		[Register ("MAX_SIZE_FOR_IMAGE")]
		public static double MaxSizeForImage {
			// Both the D descriptor and the Double accessor have to match the Java field's
			// declared double type.
			get {
				return _members.StaticFields.GetDoubleValue ("MAX_SIZE_FOR_IMAGE.D");
			}
			// The value goes to Java as a double with no range check on this side.
			set {
				_members.StaticFields.SetValue ("MAX_SIZE_FOR_IMAGE.D", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='Max_ZOOM_RATIO']"
		[Register ("Max_ZOOM_RATIO")]
		public static float MaxZOOMRATIO {
			// The Java field name mixes cases (Max_ZOOM_RATIO), and JNI field names are
			// case-sensitive. The lookup string must keep that exact spelling even though the C#
			// name differs.
			get {
				return _members.StaticFields.GetSingleValue ("Max_ZOOM_RATIO.F");
			}
			set {
				_members.StaticFields.SetValue ("Max_ZOOM_RATIO.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='ORIGINAL_FILTER_IMAGE_SUBPART']"
		[Register ("ORIGINAL_FILTER_IMAGE_SUBPART")]
		public static string OriginalFilterImageSubpart {
			// Returns a separate .NET copy on each call, so changing the Java field afterwards
			// does not alter a string already read.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ORIGINAL_FILTER_IMAGE_SUBPART.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("ORIGINAL_FILTER_IMAGE_SUBPART.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					// Same cleanup as the cover-page key: the field keeps its own reference, so
					// the local one is released whether or not the store succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='PAGE_DOWN_SCALE']"
		[Register ("PAGE_DOWN_SCALE")]
		public static float PageDownScale {
			// Read the same way as CoverDownScale. Both are live float fields, so every caller
			// sees whatever value either side last wrote.
			get {
				return _members.StaticFields.GetSingleValue ("PAGE_DOWN_SCALE.F");
			}
			set {
				_members.StaticFields.SetValue ("PAGE_DOWN_SCALE.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='REFRESH_ALBUM']"
		[Register ("REFRESH_ALBUM")]
		public static int RefreshAlbum {
			// An int code read live, unlike const codes such as ClusterUpdate, so it can only be
			// compared after it has been fetched at run time.
			get {
				return _members.StaticFields.GetInt32Value ("REFRESH_ALBUM.I");
			}
			set {
				_members.StaticFields.SetValue ("REFRESH_ALBUM.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='SHOW_POPUP']"
		[Register ("SHOW_POPUP")]
		public static int ShowPopup {
			// Read fresh each time. A copy kept in a local variable goes stale if Java or the
			// setter later changes the field.
			get {
				return _members.StaticFields.GetInt32Value ("SHOW_POPUP.I");
			}
			set {
				_members.StaticFields.SetValue ("SHOW_POPUP.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='defaultrotation']"
		[Register ("defaultrotation")]
		public static int Defaultrotation {
			// The key uses the Java spelling defaultrotation, which the C# name only re-cases.
			// Renaming the property is harmless, but editing the string breaks the lookup.
			get {
				return _members.StaticFields.GetInt32Value ("defaultrotation.I");
			}
			set {
				_members.StaticFields.SetValue ("defaultrotation.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='directory_folder_filtered_image']"
		[Register ("directory_folder_filtered_image")]
		public static string DirectoryFolderFilteredImage {
			// Returns whatever text the Java field holds at the moment of the call, converted
			// through the same local-reference path as the other string getters.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("directory_folder_filtered_image.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Like the other string setters, this builds a local Java string that the finally
				// block below releases.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("directory_folder_filtered_image.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='isCloseTray']"
		[Register ("isCloseTray")]
		public static bool IsCloseTray {
			// Descriptor Z is JNI's boolean, and GetBooleanValue turns it into a .NET bool.
			get {
				return _members.StaticFields.GetBooleanValue ("isCloseTray.Z");
			}
			// A write here changes the flag for the whole process, Java code included.
			set {
				_members.StaticFields.SetValue ("isCloseTray.Z", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='padding']"
		[Register ("padding")]
		public static int Padding {
			// Java names padding and padding_txt are lower-case, so searching the Java side by the
			// C# property names will not find them.
			get {
				return _members.StaticFields.GetInt32Value ("padding.I");
			}
			set {
				_members.StaticFields.SetValue ("padding.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='padding_txt']"
		[Register ("padding_txt")]
		public static int PaddingTxt {
			// Same int lookup as Padding, but against its own Java field.
			get {
				return _members.StaticFields.GetInt32Value ("padding_txt.I");
			}
			set {
				_members.StaticFields.SetValue ("padding_txt.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='request_code_book_title_edit_text']"
		[Register ("request_code_book_title_edit_text")]
		public static int RequestCodeBookTitleEditText {
			// Unlike the const request codes such as GooglePickAccountRequest, this request code
			// is a run-time int. It cannot be a switch case label and has to be read before
			// comparing.
			get {
				return _members.StaticFields.GetInt32Value ("request_code_book_title_edit_text.I");
			}
			// Replacing this value changes the code that later reads on both sides will compare
			// against.
			set {
				_members.StaticFields.SetValue ("request_code_book_title_edit_text.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='Constants']/field[@name='rotate_spine_ninty']"
		[Register ("rotate_spine_ninty")]
		public static string RotateSpineNinty {
			// Another live string read; its key pairs the Java name with the descriptor
			// Ljava/lang/String;.
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("rotate_spine_ninty.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A local Java copy of value, released in the finally block below once the field
				// holds it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("rotate_spine_ninty.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class held by _members. It is valid only while that
		/// descriptor keeps the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table instead of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type this
		/// binding stands for. The base uses this pair when working out how calls on the peer are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, which is Constants itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The single JNI descriptor shared by the constructors, every static property and
		/// class_ref, and its class name must match the Register attribute exactly. Being a static
		/// readonly initializer, it is set up before any of those members can use it, despite
		/// appearing last.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/valsato/app/constants/Constants", typeof (Constants));
	}
}
