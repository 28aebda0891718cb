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
		public const string BlpColumnBookId = "bookLayoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_H']"
		[Register ("BLP_COLUMN_CROP_H")]
		public const string BlpColumnCropH = "cropHeight";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_H_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_H_OUTPUTJSON")]
		public const string BlpColumnCropHOutputjson = "cropHeightoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_ROTATION']"
		[Register ("BLP_COLUMN_CROP_ROTATION")]
		public const string BlpColumnCropRotation = "rotation";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_W']"
		[Register ("BLP_COLUMN_CROP_W")]
		public const string BlpColumnCropW = "cropWidth";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_W_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_W_OUTPUTJSON")]
		public const string BlpColumnCropWOutputjson = "cropWidthoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_X']"
		[Register ("BLP_COLUMN_CROP_X")]
		public const string BlpColumnCropX = "cropX";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_X_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_X_OUTPUTJSON")]
		public const string BlpColumnCropXOutputjson = "cropXoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_Y']"
		[Register ("BLP_COLUMN_CROP_Y")]
		public const string BlpColumnCropY = "cropY";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_CROP_Y_OUTPUTJSON']"
		[Register ("BLP_COLUMN_CROP_Y_OUTPUTJSON")]
		public const string BlpColumnCropYOutputjson = "cropYoutput";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_PHOTO_ID']"
		[Register ("BLP_COLUMN_PHOTO_ID")]
		public const string BlpColumnPhotoId = "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLP_COLUMN_TAG']"
		[Register ("BLP_COLUMN_TAG")]
		public const string BlpColumnTag = "tag";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_ALIGNMENT']"
		[Register ("BLT_COLUMN_ALIGNMENT")]
		public const string BltColumnAlignment = "alignment";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_BOOK_ID']"
		[Register ("BLT_COLUMN_BOOK_ID")]
		public const string BltColumnBookId = "bookLayoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_COLOR']"
		[Register ("BLT_COLUMN_FONT_COLOR")]
		public const string BltColumnFontColor = "fontColor";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_NAME']"
		[Register ("BLT_COLUMN_FONT_NAME")]
		public const string BltColumnFontName = "fontName";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_FONT_SIZE']"
		[Register ("BLT_COLUMN_FONT_SIZE")]
		public const string BltColumnFontSize = "fontSize";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_HEIGHT']"
		[Register ("BLT_COLUMN_HEIGHT")]
		public const string BltColumnHeight = "height";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_KERNING']"
		[Register ("BLT_COLUMN_KERNING")]
		public const string BltColumnKerning = "kerning";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_LINE_HEIGHT']"
		[Register ("BLT_COLUMN_LINE_HEIGHT")]
		public const string BltColumnLineHeight = "lineHeight";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_PHOTO_ID']"
		[Register ("BLT_COLUMN_PHOTO_ID")]
		public const string BltColumnPhotoId = "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_TAG']"
		[Register ("BLT_COLUMN_TAG")]
		public const string BltColumnTag = "tag";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_TEXT']"
		[Register ("BLT_COLUMN_TEXT")]
		public const string BltColumnText = "text";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_WIDTH']"
		[Register ("BLT_COLUMN_WIDTH")]
		public const string BltColumnWidth = "width";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_X']"
		[Register ("BLT_COLUMN_X")]
		public const string BltColumnX = "x";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BLT_COLUMN_Y']"
		[Register ("BLT_COLUMN_Y")]
		public const string BltColumnY = "y";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_BOOK_ID']"
		[Register ("BL_COLUMN_BOOK_ID")]
		public const string BlColumnBookId = "bookId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_LAYOUT_ID']"
		[Register ("BL_COLUMN_LAYOUT_ID")]
		public const string BlColumnLayoutId = "layoutId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_PAGE_NO']"
		[Register ("BL_COLUMN_PAGE_NO")]
		public const string BlColumnPageNo = "pageno";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BL_COLUMN_TYPE']"
		[Register ("BL_COLUMN_TYPE")]
		public const string BlColumnType = "type";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_BOOK_ID']"
		[Register ("BTP_COLUMN_BOOK_ID")]
		public const string BtpColumnBookId = "bookId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_CROP_ROTATION']"
		[Register ("BTP_COLUMN_CROP_ROTATION")]
		public const string BtpColumnCropRotation = "rotation";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_FILTERED_IMAGE_URL']"
		[Register ("BTP_COLUMN_FILTERED_IMAGE_URL")]
		public const string BtpColumnFilteredImageUrl = "FileredImageUrl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_IS_IMAGE_EDITED']"
		[Register ("BTP_COLUMN_IS_IMAGE_EDITED")]
		public const string BtpColumnIsImageEdited = "IsEditedImage";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_IS_INHANCED']"
		[Register ("BTP_COLUMN_IS_INHANCED")]
		public const string BtpColumnIsInhanced = "IsEnhanced";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_PHOTOS_ID']"
		[Register ("BTP_COLUMN_PHOTOS_ID")]
		public const string BtpColumnPhotosId = "photoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_SELECTED_FILTER']"
		[Register ("BTP_COLUMN_SELECTED_FILTER")]
		public const string BtpColumnSelectedFilter = "selectedFilter";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='BTP_COLUMN_THUMBNAIL_URL']"
		[Register ("BTP_COLUMN_THUMBNAIL_URL")]
		public const string BtpColumnThumbnailUrl = "thumbnailurl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CLUSTERID']"
		[Register ("B_COLUMN_CLUSTERID")]
		public const string BColumnClusterid = "clusterid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_AT']"
		[Register ("B_COLUMN_CREATED_AT")]
		public const string BColumnCreatedAt = "createdAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_BY']"
		[Register ("B_COLUMN_CREATED_BY")]
		public const string BColumnCreatedBy = "createdBy";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_CREATED_DATETIME']"
		[Register ("B_COLUMN_CREATED_DATETIME")]
		public const string BColumnCreatedDatetime = "createddatetime";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_IS_VIEWED']"
		[Register ("B_COLUMN_IS_VIEWED")]
		public const string BColumnIsViewed = "isViewed";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_PHOTOS_SOURCE']"
		[Register ("B_COLUMN_PHOTOS_SOURCE")]
		public const string BColumnPhotosSource = "photosSource";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_PHOTOS_SOURCE_ID']"
		[Register ("B_COLUMN_PHOTOS_SOURCE_ID")]
		public const string BColumnPhotosSourceId = "photosSourceId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_REGION']"
		[Register ("B_COLUMN_REGION")]
		public const string BColumnRegion = "region";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_SERVICE_TYPE']"
		[Register ("B_COLUMN_SERVICE_TYPE")]
		public const string BColumnServiceType = "servicetype";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_SKU']"
		[Register ("B_COLUMN_SKU")]
		public const string BColumnSku = "sku";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_TITLE']"
		[Register ("B_COLUMN_TITLE")]
		public const string BColumnTitle = "title";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='B_COLUMN_UPDATED_AT']"
		[Register ("B_COLUMN_UPDATED_AT")]
		public const string BColumnUpdatedAt = "updatedAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_ALBUM_PATH']"
		[Register ("CL_COLUMN_ALBUM_PATH")]
		public const string ClColumnAlbumPath = "albumpath";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_FROM']"
		[Register ("CL_COLUMN_FROM")]
		public const string ClColumnFrom = "\'from\'";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_NAME']"
		[Register ("CL_COLUMN_NAME")]
		public const string ClColumnName = "name";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_PHOTOS_ID']"
		[Register ("CL_COLUMN_PHOTOS_ID")]
		public const string ClColumnPhotosId = "photoIds";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_SUBTITLE']"
		[Register ("CL_COLUMN_SUBTITLE")]
		public const string ClColumnSubtitle = "subtitle";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_TO']"
		[Register ("CL_COLUMN_TO")]
		public const string ClColumnTo = "\'to\'";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_COLUMN_TYPE']"
		[Register ("CL_COLUMN_TYPE")]
		public const string ClColumnType = "type";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_DATE']"
		[Register ("CL_DATE")]
		public const string ClDate = "cldate";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CL_ISPROCESS']"
		[Register ("CL_ISPROCESS")]
		public const string ClIsprocess = "isprocess";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='COLUMN_ID']"
		[Register ("COLUMN_ID")]
		public const string ColumnId = "id";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='CP_PHOTO_URL']"
		[Register ("CP_PHOTO_URL")]
		public const string CpPhotoUrl = "photourl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ALBUM_INFO']"
		[Register ("PH_COLUMN_ALBUM_INFO")]
		public const string PhColumnAlbumInfo = "albumInfo";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ALREZA_SOURCE_ID']"
		[Register ("PH_COLUMN_ALREZA_SOURCE_ID")]
		public const string PhColumnAlrezaSourceId = "costodourcrid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_COSTOPHOTO_SOURCE']"
		[Register ("PH_COLUMN_COSTOPHOTO_SOURCE")]
		public const string PhColumnCostophotoSource = "costcophotosource";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ZALROREN_PHOTO_ID']"
		[Register ("PH_COLUMN_ZALROREN_PHOTO_ID")]
		public const string PhColumnZalrorenPhotoId = "costcophotoid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_DISTANCE_FROM']"
		[Register ("PH_COLUMN_DISTANCE_FROM")]
		public const string PhColumnDistanceFrom = "distanceFromHome";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_DUPLICATE_NUMBER']"
		[Register ("PH_COLUMN_DUPLICATE_NUMBER")]
		public const string PhColumnDuplicateNumber = "duplicatenumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_EXTERNAL_PHOTO_ID']"
		[Register ("PH_COLUMN_EXTERNAL_PHOTO_ID")]
		public const string PhColumnExternalPhotoId = "externalPhotoId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_FACES']"
		[Register ("PH_COLUMN_FACES")]
		public const string PhColumnFaces = "numOfFaces";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_FILE_TYPE']"
		[Register ("PH_COLUMN_FILE_TYPE")]
		public const string PhColumnFileType = "fileType";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_HEIGHT']"
		[Register ("PH_COLUMN_HEIGHT")]
		public const string PhColumnHeight = "height";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_HOLIDAY_NUMBER']"
		[Register ("PH_COLUMN_HOLIDAY_NUMBER")]
		public const string PhColumnHolidayNumber = "holidaynumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_FAVORITES']"
		[Register ("PH_COLUMN_IS_FAVORITES")]
		public const string PhColumnIsFavorites = "isFavorite";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_NEW']"
		[Register ("PH_COLUMN_IS_NEW")]
		public const string PhColumnIsNew = "isNew";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_IS_USABLE']"
		[Register ("PH_COLUMN_IS_USABLE")]
		public const string PhColumnIsUsable = "isUsable";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_LAT']"
		[Register ("PH_COLUMN_LAT")]
		public const string PhColumnLat = "latitude";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_LONG']"
		[Register ("PH_COLUMN_LONG")]
		public const string PhColumnLong = "longitude";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ORIGINAL_ID']"
		[Register ("PH_COLUMN_ORIGINAL_ID")]
		public const string PhColumnOriginalId = "originalId";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_ROWID']"
		[Register ("PH_COLUMN_ROWID")]
		public const string PhColumnRowid = "rowid";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_SOURCE']"
		[Register ("PH_COLUMN_SOURCE")]
		public const string PhColumnSource = "source";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_AT']"
		[Register ("PH_COLUMN_TAKEN_AT")]
		public const string PhColumnTakenAt = "takenAt";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_DATE']"
		[Register ("PH_COLUMN_TAKEN_DATE")]
		public const string PhColumnTakenDate = "takendate";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_TAKEN_YEAR']"
		[Register ("PH_COLUMN_TAKEN_YEAR")]
		public const string PhColumnTakenYear = "takenyear";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_THUMBNAIL_URL']"
		[Register ("PH_COLUMN_THUMBNAIL_URL")]
		public const string PhColumnThumbnailUrl = "thumbnailurl";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_URL']"
		[Register ("PH_COLUMN_URL")]
		public const string PhColumnUrl = "url";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_VACATION_NUMBER']"
		[Register ("PH_COLUMN_VACATION_NUMBER")]
		public const string PhColumnVacationNumber = "vacationnumber";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='PH_COLUMN_WIDTH']"
		[Register ("PH_COLUMN_WIDTH")]
		public const string PhColumnWidth = "width";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOKS']"
		[Register ("TABLE_BOOKS")]
		public const string TableBooks = "Books";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUTS']"
		[Register ("TABLE_BOOK_LAYOUTS")]
		public const string TableBookLayouts = "BookLayouts";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUT_PHOTOS']"
		[Register ("TABLE_BOOK_LAYOUT_PHOTOS")]
		public const string TableBookLayoutPhotos = "BookLayoutPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_LAYOUT_TEXTS']"
		[Register ("TABLE_BOOK_LAYOUT_TEXTS")]
		public const string TableBookLayoutTexts = "BookLayoutTexts";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_TEXT_BOX_USER_PREF']"
		[Register ("TABLE_BOOK_TEXT_BOX_USER_PREF")]
		public const string TableBookTextBoxUserPref = "BookTextUserPref";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_BOOK_TRAY_PHOTOS']"
		[Register ("TABLE_BOOK_TRAY_PHOTOS")]
		public const string TableBookTrayPhotos = "BookTrayPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_CLUSTERS']"
		[Register ("TABLE_CLUSTERS")]
		public const string TableClusters = "Clusters";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_CORRUPT_PHOTOS']"
		[Register ("TABLE_CORRUPT_PHOTOS")]
		public const string TableCorruptPhotos = "CurruptPhotos";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.storage.Database']/class[@name='SQLiteHelper']/field[@name='TABLE_PHOTOS']"
		[Register ("TABLE_PHOTOS")]
		public const string TablePhotos = "Photos";
	}
}
