using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Storage.Database {
	[global::Android.Runtime.RegisterAttribute ("com/valsato/app/storage/Database/SQLiteHelper", DoNotGenerateAcw=true)]
	public partial class SQLiteHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SQLiteHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static Delegate cb_getBooksDataNotViewed;
#pragma warning disable 0169
		static Delegate GetGetBooksDataNotViewedHandler ()
		{
			if (cb_getBooksDataNotViewed == null)
				cb_getBooksDataNotViewed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBooksDataNotViewed);
			return cb_getBooksDataNotViewed;
		}

		static IntPtr n_GetBooksDataNotViewed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.ToLocalJniHandle (__this.BooksDataNotViewed);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BooksModel> BooksDataNotViewed {
			[global::Android.Runtime.RegisterAttribute ("getBooksDataNotViewed", "()Ljava/util/ArrayList;", "GetGetBooksDataNotViewedHandler")]
			get {
				const string __id = "getBooksDataNotViewed.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBooksTableDataForBookSelf;
#pragma warning disable 0169
		static Delegate GetGetBooksTableDataForBookSelfHandler ()
		{
			if (cb_getBooksTableDataForBookSelf == null)
				cb_getBooksTableDataForBookSelf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBooksTableDataForBookSelf);
			return cb_getBooksTableDataForBookSelf;
		}

		static IntPtr n_GetBooksTableDataForBookSelf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.ToLocalJniHandle (__this.BooksTableDataForBookSelf);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Books.BooksModel> BooksTableDataForBookSelf {
			[global::Android.Runtime.RegisterAttribute ("getBooksTableDataForBookSelf", "()Ljava/util/ArrayList;", "GetGetBooksTableDataForBookSelfHandler")]
			get {
				const string __id = "getBooksTableDataForBookSelf.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Books.BooksModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCameraAlbumIcon;
#pragma warning disable 0169
		static Delegate GetGetCameraAlbumIconHandler ()
		{
			if (cb_getCameraAlbumIcon == null)
				cb_getCameraAlbumIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraAlbumIcon);
			return cb_getCameraAlbumIcon;
		}

		static IntPtr n_GetCameraAlbumIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.ToLocalJniHandle (__this.CameraAlbumIcon);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Photos.PhotoModel> CameraAlbumIcon {
			[global::Android.Runtime.RegisterAttribute ("getCameraAlbumIcon", "()Ljava/util/ArrayList;", "GetGetCameraAlbumIconHandler")]
			get {
				const string __id = "getCameraAlbumIcon.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Photos.PhotoModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCameraDataUrls;
#pragma warning disable 0169
		static Delegate GetGetCameraDataUrlsHandler ()
		{
			if (cb_getCameraDataUrls == null)
				cb_getCameraDataUrls = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraDataUrls);
			return cb_getCameraDataUrls;
		}

		static IntPtr n_GetCameraDataUrls (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.CameraDataUrls);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<string> CameraDataUrls {
			[global::Android.Runtime.RegisterAttribute ("getCameraDataUrls", "()Ljava/util/ArrayList;", "GetGetCameraDataUrlsHandler")]
			get {
				const string __id = "getCameraDataUrls.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getClusterData;
#pragma warning disable 0169
		static Delegate GetGetClusterDataHandler ()
		{
			if (cb_getClusterData == null)
				cb_getClusterData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClusterData);
			return cb_getClusterData;
		}

		static IntPtr n_GetClusterData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.ToLocalJniHandle (__this.ClusterData);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Clusters.ClustersModel> ClusterData {
			[global::Android.Runtime.RegisterAttribute ("getClusterData", "()Ljava/util/ArrayList;", "GetGetClusterDataHandler")]
			get {
				const string __id = "getClusterData.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getClusterDataUnprocessData;
#pragma warning disable 0169
		static Delegate GetGetClusterDataUnprocessDataHandler ()
		{
			if (cb_getClusterDataUnprocessData == null)
				cb_getClusterDataUnprocessData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClusterDataUnprocessData);
			return cb_getClusterDataUnprocessData;
		}

		static IntPtr n_GetClusterDataUnprocessData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valsato.App.Storage.Database.SQLiteHelper __this = global::Java.Lang.Object.GetObject<global::Com.Valsato.App.Storage.Database.SQLiteHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.ToLocalJniHandle (__this.ClusterDataUnprocessData);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Valsato.App.Models.Clusters.ClustersModel> ClusterDataUnprocessData {
			[global::Android.Runtime.RegisterAttribute ("getClusterDataUnprocessData", "()Ljava/util/ArrayList;", "GetGetClusterDataUnprocessDataHandler")]
			get {
				const string __id = "getClusterDataUnprocessData.()Ljava/util/ArrayList;";
				try {
					return global::Android.Runtime.JavaList<global::Com.Valsato.App.Models.Clusters.ClustersModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCorruptData;
		static Delegate cb_getDefaultInsertPhotosTable;
		static Delegate cb_getDuplicateNumber;
		static Delegate cb_getHolidayNumber;
		static Delegate cb_getHomeLocation;
		static Delegate cb_getNewPhotoForCluster;
		static Delegate cb_getUniqueDatesFromPhotoTable;
		static Delegate cb_getUniqueLATLONGFromPhotoTable;
		static Delegate cb_getUniqueYearFromPhotoTable;
		static Delegate cb_getVacationNumber;
		static Delegate cb_checkAlrezaPhotoExists_Ljava_lang_String_;
		static Delegate cb_checkExistsAlbumCluster_Ljava_lang_String_I;
		static Delegate cb_checkExistsCluster_Ljava_lang_String_I;
		static Delegate cb_checkExistsTrayData_Ljava_lang_String_;
		static Delegate cb_deDupCluster_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_deleteBook_Ljava_lang_String_;
		static Delegate cb_deleteBookLayoutPhotosData_Ljava_lang_String_;
		static Delegate cb_deleteBookLayoutTextData_Ljava_lang_String_;
		static Delegate cb_deletePhotoFromBook_Ljava_lang_String_;
		static Delegate cb_deleteTextTable_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
		static Delegate cb_deleteTrayInfo_Ljava_lang_String_;
		static Delegate cb_getBookLayoutCoverInfoBasisOnBookID_Ljava_lang_String_;
		static Delegate cb_getBookLayoutDataBasisOnBookID_Ljava_lang_String_;
		static Delegate cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_;
		static Delegate cb_getBookLayoutPhotosDataBasisOnBookID_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getBookLayoutTextDataBasisOnBookID_Ljava_lang_String_;
		static Delegate cb_getBookLayoutTextUserPref_Ljava_lang_String_;
		static Delegate cb_getBooksTableData_Ljava_lang_String_;
		static Delegate cb_getCameraData_Landroid_content_Context_;
		static Delegate cb_getClusterBookPhoto_arrayLjava_lang_String_;
		static Delegate cb_getClusterPhoto_arrayLjava_lang_String_;
		static Delegate cb_getClusterPhotoForAlbum_arrayLjava_lang_String_;
		static Delegate cb_getDateRangeData_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getManualBooksTableDataForBookSelf_Z;
		static Delegate cb_getOtherAlbumData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getPhotoDetail_Ljava_lang_String_;
		static Delegate cb_getRecentCreatedRowID_Ljava_lang_String_;
		static Delegate cb_getSpecificClusterData_Ljava_lang_String_;
		static Delegate cb_getSpecificDateData_Ljava_lang_String_;
		static Delegate cb_getSpecificTypeClusters_I;
		static Delegate cb_getTrayData_Ljava_lang_String_;
		static Delegate cb_getVacationData_Lcom_valsato_app_models_photos_PhotoModel_;
		static Delegate cb_getVacationStartDate_Lcom_valsato_app_models_photos_PhotoModel_;
		static Delegate cb_insertBooklayoutData_Lcom_valsato_app_models_bookLayouts_BookLayoutsModel_;
		static Delegate cb_insertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		static Delegate cb_insertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_;
		static Delegate cb_insertBooksData_Lcom_valsato_app_models_books_BooksModel_;
		static Delegate cb_insertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_;
		static Delegate cb_insertCorruptData_Ljava_lang_String_;
		static Delegate cb_insertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_;
		static Delegate cb_insertPhotos_Ljava_util_ArrayList_;
		static Delegate cb_insertTrayData_Ljava_util_ArrayList_;
		static Delegate cb_isBookExists_Ljava_lang_String_;
		static Delegate cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		static Delegate cb_removeDeletePhotoFromBookTrayTable_Ljava_lang_String_;
		static Delegate cb_setBookViewed_Ljava_lang_String_;
		static Delegate cb_setClusterProcessed_Ljava_lang_String_;
		static Delegate cb_setDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z;
		static Delegate cb_setDuplicatePhoto_Ljava_util_ArrayList_;
		static Delegate cb_setHolidayNumber_Ljava_util_ArrayList_I;
		static Delegate cb_setIsNewFalseInPhotoTableCluster;
		static Delegate cb_setPhotoThumbNailUrl_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_setPhotoThumbNailUrlBookLayoutPhotoTable_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_setVacationNumber_Ljava_util_ArrayList_I;
		static Delegate cb_upDatePageRearrangeData_Ljava_util_ArrayList_;
		static Delegate cb_updateAutoCreatedBookAsUserCreated_Ljava_lang_String_;
		static Delegate cb_updateBookCoverInfoInBookLayout_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_updateBookCoverInfoInBookLayoutPhotostable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_;
		static Delegate cb_updateBookLayOutPhotosTable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_;
		static Delegate cb_updateBooklayoutAddphotoinfo_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_updateBooklayoutData_Ljava_util_ArrayList_;
		static Delegate cb_updateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_;
		static Delegate cb_updateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_;
		static Delegate cb_updateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
		static Delegate cb_updateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
		static Delegate cb_updateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_;
		static Delegate cb_updateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_updateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_;
		static Delegate cb_updateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_;
		static Delegate cb_updateTrayInfo_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_BOOK_ID']"
		[Register ("BLP_COLUMN_BOOK_ID")]
		public const string BlpColumnBookId = (string) "bookLayoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_H']"
		[Register ("BLP_COLUMN_CROP_H")]
		public const string BlpColumnCropH = (string) "cropHeight";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_H_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_H_OUTPUTJSON")]
		public const string BlpColumnCropHOutputjson = (string) "cropHeightoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_ROTATION']"
		[Register ("BLP_COLUMN_CROP_ROTATION")]
		public const string BlpColumnCropRotation = (string) "rotation";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_W']"
		[Register ("BLP_COLUMN_CROP_W")]
		public const string BlpColumnCropW = (string) "cropWidth";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_W_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_W_OUTPUTJSON")]
		public const string BlpColumnCropWOutputjson = (string) "cropWidthoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_X']"
		[Register ("BLP_COLUMN_CROP_X")]
		public const string BlpColumnCropX = (string) "cropX";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_X_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_X_OUTPUTJSON")]
		public const string BlpColumnCropXOutputjson = (string) "cropXoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_Y']"
		[Register ("BLP_COLUMN_CROP_Y")]
		public const string BlpColumnCropY = (string) "cropY";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_Y_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_Y_OUTPUTJSON")]
		public const string BlpColumnCropYOutputjson = (string) "cropYoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_PHOTO_ID']"
		[Register ("BLP_COLUMN_PHOTO_ID")]
		public const string BlpColumnPhotoId = (string) "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_TAG']"
		[Register ("BLP_COLUMN_TAG")]
		public const string BlpColumnTag = (string) "tag";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_ALIGNMENT']"
		[Register ("BLT_COLUMN_ALIGNMENT")]
		public const string BltColumnAlignment = (string) "alignment";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_BOOK_ID']"
		[Register ("BLT_COLUMN_BOOK_ID")]
		public const string BltColumnBookId = (string) "bookLayoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_COLOR']"
		[Register ("BLT_COLUMN_FONT_COLOR")]
		public const string BltColumnFontColor = (string) "fontColor";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_NAME']"
		[Register ("BLT_COLUMN_FONT_NAME")]
		public const string BltColumnFontName = (string) "fontName";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_SIZE']"
		[Register ("BLT_COLUMN_FONT_SIZE")]
		public const string BltColumnFontSize = (string) "fontSize";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_HEIGHT']"
		[Register ("BLT_COLUMN_HEIGHT")]
		public const string BltColumnHeight = (string) "height";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_KERNING']"
		[Register ("BLT_COLUMN_KERNING")]
		public const string BltColumnKerning = (string) "kerning";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_LINE_HEIGHT']"
		[Register ("BLT_COLUMN_LINE_HEIGHT")]
		public const string BltColumnLineHeight = (string) "lineHeight";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_PHOTO_ID']"
		[Register ("BLT_COLUMN_PHOTO_ID")]
		public const string BltColumnPhotoId = (string) "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_TAG']"
		[Register ("BLT_COLUMN_TAG")]
		public const string BltColumnTag = (string) "tag";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_TEXT']"
		[Register ("BLT_COLUMN_TEXT")]
		public const string BltColumnText = (string) "text";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_WIDTH']"
		[Register ("BLT_COLUMN_WIDTH")]
		public const string BltColumnWidth = (string) "width";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_X']"
		[Register ("BLT_COLUMN_X")]
		public const string BltColumnX = (string) "x";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_Y']"
		[Register ("BLT_COLUMN_Y")]
		public const string BltColumnY = (string) "y";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_BOOK_ID']"
		[Register ("BL_COLUMN_BOOK_ID")]
		public const string BlColumnBookId = (string) "bookId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_LAYOUT_ID']"
		[Register ("BL_COLUMN_LAYOUT_ID")]
		public const string BlColumnLayoutId = (string) "layoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_PAGE_NO']"
		[Register ("BL_COLUMN_PAGE_NO")]
		public const string BlColumnPageNo = (string) "pageno";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_TYPE']"
		[Register ("BL_COLUMN_TYPE")]
		public const string BlColumnType = (string) "type";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_BOOK_ID']"
		[Register ("BTP_COLUMN_BOOK_ID")]
		public const string BtpColumnBookId = (string) "bookId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_CROP_ROTATION']"
		[Register ("BTP_COLUMN_CROP_ROTATION")]
		public const string BtpColumnCropRotation = (string) "rotation";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_FILTERED_IMAGE_URL']"
		[Register ("BTP_COLUMN_FILTERED_IMAGE_URL")]
		public const string BtpColumnFilteredImageUrl = (string) "FileredImageUrl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_IS_IMAGE_EDITED']"
		[Register ("BTP_COLUMN_IS_IMAGE_EDITED")]
		public const string BtpColumnIsImageEdited = (string) "IsEditedImage";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_IS_INHANCED']"
		[Register ("BTP_COLUMN_IS_INHANCED")]
		public const string BtpColumnIsInhanced = (string) "IsEnhanced";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_PHOTOS_ID']"
		[Register ("BTP_COLUMN_PHOTOS_ID")]
		public const string BtpColumnPhotosId = (string) "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_SELECTED_FILTER']"
		[Register ("BTP_COLUMN_SELECTED_FILTER")]
		public const string BtpColumnSelectedFilter = (string) "selectedFilter";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_THUMBNAIL_URL']"
		[Register ("BTP_COLUMN_THUMBNAIL_URL")]
		public const string BtpColumnThumbnailUrl = (string) "thumbnailurl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CLUSTERID']"
		[Register ("B_COLUMN_CLUSTERID")]
		public const string BColumnClusterid = (string) "clusterid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_AT']"
		[Register ("B_COLUMN_CREATED_AT")]
		public const string BColumnCreatedAt = (string) "createdAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_BY']"
		[Register ("B_COLUMN_CREATED_BY")]
		public const string BColumnCreatedBy = (string) "createdBy";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_DATETIME']"
		[Register ("B_COLUMN_CREATED_DATETIME")]
		public const string BColumnCreatedDatetime = (string) "createddatetime";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_IS_VIEWED']"
		[Register ("B_COLUMN_IS_VIEWED")]
		public const string BColumnIsViewed = (string) "isViewed";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_PHOTOS_SOURCE']"
		[Register ("B_COLUMN_PHOTOS_SOURCE")]
		public const string BColumnPhotosSource = (string) "photosSource";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_PHOTOS_SOURCE_ID']"
		[Register ("B_COLUMN_PHOTOS_SOURCE_ID")]
		public const string BColumnPhotosSourceId = (string) "photosSourceId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_REGION']"
		[Register ("B_COLUMN_REGION")]
		public const string BColumnRegion = (string) "region";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_SERVICE_TYPE']"
		[Register ("B_COLUMN_SERVICE_TYPE")]
		public const string BColumnServiceType = (string) "servicetype";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_SKU']"
		[Register ("B_COLUMN_SKU")]
		public const string BColumnSku = (string) "sku";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_TITLE']"
		[Register ("B_COLUMN_TITLE")]
		public const string BColumnTitle = (string) "title";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_UPDATED_AT']"
		[Register ("B_COLUMN_UPDATED_AT")]
		public const string BColumnUpdatedAt = (string) "updatedAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_ALBUM_PATH']"
		[Register ("CL_COLUMN_ALBUM_PATH")]
		public const string ClColumnAlbumPath = (string) "albumpath";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_FROM']"
		[Register ("CL_COLUMN_FROM")]
		public const string ClColumnFrom = (string) "\'from\'";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_NAME']"
		[Register ("CL_COLUMN_NAME")]
		public const string ClColumnName = (string) "name";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_PHOTOS_ID']"
		[Register ("CL_COLUMN_PHOTOS_ID")]
		public const string ClColumnPhotosId = (string) "photoIds";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_SUBTITLE']"
		[Register ("CL_COLUMN_SUBTITLE")]
		public const string ClColumnSubtitle = (string) "subtitle";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_TO']"
		[Register ("CL_COLUMN_TO")]
		public const string ClColumnTo = (string) "\'to\'";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_TYPE']"
		[Register ("CL_COLUMN_TYPE")]
		public const string ClColumnType = (string) "type";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_DATE']"
		[Register ("CL_DATE")]
		public const string ClDate = (string) "cldate";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_ISPROCESS']"
		[Register ("CL_ISPROCESS")]
		public const string ClIsprocess = (string) "isprocess";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='COLUMN_ID']"
		[Register ("COLUMN_ID")]
		public const string ColumnId = (string) "id";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CP_PHOTO_URL']"
		[Register ("CP_PHOTO_URL")]
		public const string CpPhotoUrl = (string) "photourl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ALBUM_INFO']"
		[Register ("PH_COLUMN_ALBUM_INFO")]
		public const string PhColumnAlbumInfo = (string) "albumInfo";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ALREZA_SOURCE_ID']"
		[Register ("PH_COLUMN_ALREZA_SOURCE_ID")]
		public const string PhColumnAlrezaSourceId = (string) "costodourcrid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_COSTOPHOTO_SOURCE']"
		[Register ("PH_COLUMN_COSTOPHOTO_SOURCE")]
		public const string PhColumnCostophotoSource = (string) "costcophotosource";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ZALROREN_PHOTO_ID']"
		[Register ("PH_COLUMN_ZALROREN_PHOTO_ID")]
		public const string PhColumnZalrorenPhotoId = (string) "costcophotoid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_DISTANCE_FROM']"
		[Register ("PH_COLUMN_DISTANCE_FROM")]
		public const string PhColumnDistanceFrom = (string) "distanceFromHome";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_DUPLICATE_NUMBER']"
		[Register ("PH_COLUMN_DUPLICATE_NUMBER")]
		public const string PhColumnDuplicateNumber = (string) "duplicatenumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_EXTERNAL_PHOTO_ID']"
		[Register ("PH_COLUMN_EXTERNAL_PHOTO_ID")]
		public const string PhColumnExternalPhotoId = (string) "externalPhotoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_FACES']"
		[Register ("PH_COLUMN_FACES")]
		public const string PhColumnFaces = (string) "numOfFaces";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_FILE_TYPE']"
		[Register ("PH_COLUMN_FILE_TYPE")]
		public const string PhColumnFileType = (string) "fileType";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_HEIGHT']"
		[Register ("PH_COLUMN_HEIGHT")]
		public const string PhColumnHeight = (string) "height";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_HOLIDAY_NUMBER']"
		[Register ("PH_COLUMN_HOLIDAY_NUMBER")]
		public const string PhColumnHolidayNumber = (string) "holidaynumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_FAVORITES']"
		[Register ("PH_COLUMN_IS_FAVORITES")]
		public const string PhColumnIsFavorites = (string) "isFavorite";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_NEW']"
		[Register ("PH_COLUMN_IS_NEW")]
		public const string PhColumnIsNew = (string) "isNew";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_USABLE']"
		[Register ("PH_COLUMN_IS_USABLE")]
		public const string PhColumnIsUsable = (string) "isUsable";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_LAT']"
		[Register ("PH_COLUMN_LAT")]
		public const string PhColumnLat = (string) "latitude";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_LONG']"
		[Register ("PH_COLUMN_LONG")]
		public const string PhColumnLong = (string) "longitude";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ORIGINAL_ID']"
		[Register ("PH_COLUMN_ORIGINAL_ID")]
		public const string PhColumnOriginalId = (string) "originalId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ROWID']"
		[Register ("PH_COLUMN_ROWID")]
		public const string PhColumnRowid = (string) "rowid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_SOURCE']"
		[Register ("PH_COLUMN_SOURCE")]
		public const string PhColumnSource = (string) "source";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_AT']"
		[Register ("PH_COLUMN_TAKEN_AT")]
		public const string PhColumnTakenAt = (string) "takenAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_DATE']"
		[Register ("PH_COLUMN_TAKEN_DATE")]
		public const string PhColumnTakenDate = (string) "takendate";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_YEAR']"
		[Register ("PH_COLUMN_TAKEN_YEAR")]
		public const string PhColumnTakenYear = (string) "takenyear";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_THUMBNAIL_URL']"
		[Register ("PH_COLUMN_THUMBNAIL_URL")]
		public const string PhColumnThumbnailUrl = (string) "thumbnailurl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_URL']"
		[Register ("PH_COLUMN_URL")]
		public const string PhColumnUrl = (string) "url";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_VACATION_NUMBER']"
		[Register ("PH_COLUMN_VACATION_NUMBER")]
		public const string PhColumnVacationNumber = (string) "vacationnumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_WIDTH']"
		[Register ("PH_COLUMN_WIDTH")]
		public const string PhColumnWidth = (string) "width";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOKS']"
		[Register ("TABLE_BOOKS")]
		public const string TableBooks = (string) "Books";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUTS']"
		[Register ("TABLE_BOOK_LAYOUTS")]
		public const string TableBookLayouts = (string) "BookLayouts";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUT_PHOTOS']"
		[Register ("TABLE_BOOK_LAYOUT_PHOTOS")]
		public const string TableBookLayoutPhotos = (string) "BookLayoutPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUT_TEXTS']"
		[Register ("TABLE_BOOK_LAYOUT_TEXTS")]
		public const string TableBookLayoutTexts = (string) "BookLayoutTexts";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_TEXT_BOX_USER_PREF']"
		[Register ("TABLE_BOOK_TEXT_BOX_USER_PREF")]
		public const string TableBookTextBoxUserPref = (string) "BookTextUserPref";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_TRAY_PHOTOS']"
		[Register ("TABLE_BOOK_TRAY_PHOTOS")]
		public const string TableBookTrayPhotos = (string) "BookTrayPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_CLUSTERS']"
		[Register ("TABLE_CLUSTERS")]
		public const string TableClusters = (string) "Clusters";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_CORRUPT_PHOTOS']"
		[Register ("TABLE_CORRUPT_PHOTOS")]
		public const string TableCorruptPhotos = (string) "CurruptPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_PHOTOS']"
		[Register ("TABLE_PHOTOS")]
		public const string TablePhotos = (string) "Photos";
	}
}
