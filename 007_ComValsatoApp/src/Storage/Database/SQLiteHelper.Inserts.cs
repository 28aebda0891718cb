/*
 * Makes a set of Java database-helper methods callable from managed code, and lets managed
 * subclasses override them. Each Java method appears as a trio of members. A public virtual method
 * turns its managed arguments into JNI values and calls the Java method through the class's
 * _members table. A static Get...Handler builds and caches the delegate named in the Register
 * attribute. A static n_... callback runs when Java calls into a managed override; it rebuilds
 * managed objects from the raw handles and calls the virtual method. Any JNI local reference
 * created for a call is released in a finally block.
 */
using System;
using System.Collections.Generic;
using Android.Database.Sqlite;
using Android.Runtime;
using Java.Interop;
using Com.Valsato.App.Models.BookLayoutPhotos;
using Com.Valsato.App.Models.BookLayoutTexts;
using Com.Valsato.App.Models.BookTrayPhotos;
using Com.Valsato.App.Models.Photos;
using Com.Valsato.App.Models.Books;
using Com.Valsato.App.Models.Clusters;

namespace Com.Valsato.App.Storage.Database
{
    public partial class SQLiteHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Register binds this method to the Java method insertBooklayoutPhotosData, whose JNI
        /// signature takes one BookLayoutPhotosModel and returns boolean (Z). The third string
        /// names the connector method that the runtime looks up when a managed subclass overrides
        /// this method.
        /// </summary>
        [Register("insertBooklayoutPhotosData", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z", "GetInsertBooklayoutPhotosData_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Handler")]
        public virtual unsafe bool InsertBooklayoutPhotosData(BookLayoutPhotosModel bookLayoutPhotosModel)
        {
            // Only one argument slot is needed, and stackalloc keeps it on the stack, so each call
            // makes no heap allocation and the slot is freed on return.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null model becomes IntPtr.Zero, which Java sees as null. Otherwise the model's own
            // Handle is passed, so no local reference is created and nothing needs releasing
            // afterwards, unlike the string and list methods further down.
            args[0] = new JniArgumentValue(bookLayoutPhotosModel == null ? IntPtr.Zero : bookLayoutPhotosModel.Handle);
            // The lookup key is the Java name and the JNI signature joined by a dot. It must match
            // the Register attribute character for character, or the method ID cannot be resolved.
            // The boolean Java returns is passed straight back.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertBooklayoutPhotosData.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;)Z", this, args);
        }

        /// <summary>
        /// Builds the delegate Java calls when a managed subclass overrides
        /// InsertBooklayoutTextsData. The delegate is stored in a static field, so the wrapping
        /// happens once and serves every instance. There is no lock: threads racing here may each
        /// create a delegate and the last write is kept, but all of them wrap the same static
        /// callback.
        /// </summary>
        private static Delegate GetInsertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Handler()
        {
            if (cb_insertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_ == null)
            {
                // The Func type mirrors the JNI call shape: JNIEnv pointer, Java this, the model
                // argument, and a boolean result. CreateDelegate wraps the callback in the
                // runtime's handling for calls arriving from Java.
                cb_insertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_));
            }
            return cb_insertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_;
        }

        /// <summary>
        /// Java calls this when a managed override exists. The three pointers are the JNI
        /// environment, the Java object and the model argument.
        /// </summary>
        private static bool n_InsertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_bookLayoutTextsModel)
        {
            // DoNotTransfer is used because the Java caller keeps ownership of these handles for
            // the duration of the call, so the managed wrappers must not take them over or delete
            // them.
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BookLayoutTextsModel bookLayoutTextsModel = Java.Lang.Object.GetObject<BookLayoutTextsModel>(native_bookLayoutTextsModel, JniHandleOwnership.DoNotTransfer);
            // Dispatch goes through the virtual method, so a managed override runs. A subclass
            // that does not override it reaches the base method, which calls back into the Java
            // implementation.
            return helper.InsertBooklayoutTextsData(bookLayoutTextsModel);
        }

        /// <summary>
        /// Java name insertBooklayoutTextsData takes one BookLayoutTextsModel and returns boolean.
        /// The third string names the handler method above.
        /// </summary>
        [Register("insertBooklayoutTextsData", "(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;)Z", "GetInsertBooklayoutTextsData_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Handler")]
        public virtual unsafe bool InsertBooklayoutTextsData(BookLayoutTextsModel bookLayoutTextsModel)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // Passing the existing Handle, or IntPtr.Zero for null, creates no local reference, so
            // this method needs no try/finally.
            args[0] = new JniArgumentValue(bookLayoutTextsModel == null ? IntPtr.Zero : bookLayoutTextsModel.Handle);
            // The key must stay identical to the Register name and signature.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertBooklayoutTextsData.(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;)Z", this, args);
        }

        /// <summary>
        /// Same lazy, cached delegate creation as above, for insertBooksData. The field stays null
        /// until the first override is bound.
        /// </summary>
        private static Delegate GetInsertBooksData_Lcom_valsato_app_models_books_BooksModel_Handler()
        {
            if (cb_insertBooksData_Lcom_valsato_app_models_books_BooksModel_ == null)
            {
                cb_insertBooksData_Lcom_valsato_app_models_books_BooksModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertBooksData_Lcom_valsato_app_models_books_BooksModel_));
            }
            return cb_insertBooksData_Lcom_valsato_app_models_books_BooksModel_;
        }

        /// <summary>
        /// The handle named native_bookModel is the single BooksModel argument Java passed.
        /// </summary>
        private static bool n_InsertBooksData_Lcom_valsato_app_models_books_BooksModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_bookModel)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java reference here yields a null BooksModel, which is handed to the virtual
            // method as is.
            BooksModel bookModel = Java.Lang.Object.GetObject<BooksModel>(native_bookModel, JniHandleOwnership.DoNotTransfer);
            return helper.InsertBooksData(bookModel);
        }

        /// <summary>
        /// Signature (Lcom/valsato/app/models/books/BooksModel;)Z: one BooksModel in, boolean out.
        /// </summary>
        [Register("insertBooksData", "(Lcom/valsato/app/models/books/BooksModel;)Z", "GetInsertBooksData_Lcom_valsato_app_models_books_BooksModel_Handler")]
        public virtual unsafe bool InsertBooksData(BooksModel bookModel)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // Null models reach Java as null rather than raising here.
            args[0] = new JniArgumentValue(bookModel == null ? IntPtr.Zero : bookModel.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertBooksData.(Lcom/valsato/app/models/books/BooksModel;)Z", this, args);
        }

        /// <summary>
        /// Caches the delegate for insertClusterData. The Func shape matches the other
        /// single-object methods in this class.
        /// </summary>
        private static Delegate GetInsertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_Handler()
        {
            if (cb_insertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_ == null)
            {
                cb_insertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_));
            }
            return cb_insertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_;
        }

        /// <summary>
        /// Rebuilds the helper and the ClustersModel from the raw handles, then calls the
        /// overridable method.
        /// </summary>
        private static bool n_InsertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_clusterModel)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ClustersModel clusterModel = Java.Lang.Object.GetObject<ClustersModel>(native_clusterModel, JniHandleOwnership.DoNotTransfer);
            return helper.InsertClusterData(clusterModel);
        }

        /// <summary>
        /// Binds to Java insertClusterData, which takes one ClustersModel and returns boolean.
        /// </summary>
        [Register("insertClusterData", "(Lcom/valsato/app/models/clusters/ClustersModel;)Z", "GetInsertClusterData_Lcom_valsato_app_models_clusters_ClustersModel_Handler")]
        public virtual unsafe bool InsertClusterData(ClustersModel clusterModel)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The model's Handle is borrowed for the call; ownership stays with the model object.
            args[0] = new JniArgumentValue(clusterModel == null ? IntPtr.Zero : clusterModel.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertClusterData.(Lcom/valsato/app/models/clusters/ClustersModel;)Z", this, args);
        }

        /// <summary>
        /// Caches the delegate for insertCorruptData, whose single argument is a Java String rather
        /// than a model object.
        /// </summary>
        private static Delegate GetInsertCorruptData_Ljava_lang_String_Handler()
        {
            if (cb_insertCorruptData_Ljava_lang_String_ == null)
            {
                cb_insertCorruptData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertCorruptData_Ljava_lang_String_));
            }
            return cb_insertCorruptData_Ljava_lang_String_;
        }

        /// <summary>
        /// The native_corruptFilePath argument is a Java string reference.
        /// </summary>
        private static bool n_InsertCorruptData_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_corruptFilePath)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.GetString converts the Java string into a managed string. DoNotTransfer
            // leaves the caller's reference alone.
            string corruptFilePath = JNIEnv.GetString(native_corruptFilePath, JniHandleOwnership.DoNotTransfer);
            return helper.InsertCorruptData(corruptFilePath);
        }

        /// <summary>
        /// Signature (Ljava/lang/String;)Z: one String in, boolean out.
        /// </summary>
        [Register("insertCorruptData", "(Ljava/lang/String;)Z", "GetInsertCorruptData_Ljava_lang_String_Handler")]
        public virtual unsafe bool InsertCorruptData(string corruptFilePath)
        {
            // NewString creates a new JNI local reference that this method owns and must release.
            IntPtr native_corruptFilePath = JNIEnv.NewString(corruptFilePath);
            // The try/finally releases the local reference even if the Java call throws. JNI local
            // reference tables have limited capacity, so leaked references in repeated calls can
            // eventually exhaust them.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_corruptFilePath);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertCorruptData.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // This runs after the boolean result has been read from Java, so the string is no
                // longer needed.
                JNIEnv.DeleteLocalRef(native_corruptFilePath);
            }
        }

        /// <summary>
        /// Caches the delegate for insertPhotoModel, a single-model method with the same shape as
        /// insertBooksData.
        /// </summary>
        private static Delegate GetInsertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_Handler()
        {
            if (cb_insertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_ == null)
            {
                cb_insertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_));
            }
            return cb_insertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_;
        }

        /// <summary>
        /// Converts the Java PhotoModel handle and calls the virtual InsertPhotoModel.
        /// </summary>
        private static bool n_InsertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_photoModel)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PhotoModel photoModel = Java.Lang.Object.GetObject<PhotoModel>(native_photoModel, JniHandleOwnership.DoNotTransfer);
            return helper.InsertPhotoModel(photoModel);
        }

        /// <summary>
        /// Binds to Java insertPhotoModel, which takes one PhotoModel and returns boolean.
        /// </summary>
        [Register("insertPhotoModel", "(Lcom/valsato/app/models/photos/PhotoModel;)Z", "GetInsertPhotoModel_Lcom_valsato_app_models_photos_PhotoModel_Handler")]
        public virtual unsafe bool InsertPhotoModel(PhotoModel photoModel)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // Passes the Handle, or IntPtr.Zero for null; no cleanup is needed.
            args[0] = new JniArgumentValue(photoModel == null ? IntPtr.Zero : photoModel.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertPhotoModel.(Lcom/valsato/app/models/photos/PhotoModel;)Z", this, args);
        }

        /// <summary>
        /// Caches the delegate for insertPhotos, whose argument is a Java ArrayList.
        /// </summary>
        private static Delegate GetInsertPhotos_Ljava_util_ArrayList_Handler()
        {
            if (cb_insertPhotos_Ljava_util_ArrayList_ == null)
            {
                cb_insertPhotos_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertPhotos_Ljava_util_ArrayList_));
            }
            return cb_insertPhotos_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// native_photos is a reference to the Java ArrayList passed by the caller.
        /// </summary>
        private static bool n_InsertPhotos_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_photos)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle exposes the Java list as IList<PhotoModel>. DoNotTransfer keeps the
            // caller's reference untouched.
            IList<PhotoModel> photos = JavaList<PhotoModel>.FromJniHandle(native_photos, JniHandleOwnership.DoNotTransfer);
            return helper.InsertPhotos(photos);
        }

        /// <summary>
        /// The JNI signature requires a java.util.ArrayList, so the managed list is converted into
        /// one before the call.
        /// </summary>
        [Register("insertPhotos", "(Ljava/util/ArrayList;)Z", "GetInsertPhotos_Ljava_util_ArrayList_Handler")]
        public virtual unsafe bool InsertPhotos(IList<PhotoModel> photos)
        {
            // ToLocalJniHandle yields a local reference to a Java list holding the photos. This
            // method owns that reference.
            IntPtr native_photos = JavaList<PhotoModel>.ToLocalJniHandle(photos);
            // The finally block releases the list reference on both normal return and exception.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_photos);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertPhotos.(Ljava/util/ArrayList;)Z", this, args);
            }
            finally
            {
                // After this line the Java list reference is released.
                JNIEnv.DeleteLocalRef(native_photos);
            }
        }

        /// <summary>
        /// Caches the delegate for insertTrayData, the ArrayList method that carries
        /// BookTrayPhotosModel items.
        /// </summary>
        private static Delegate GetInsertTrayData_Ljava_util_ArrayList_Handler()
        {
            if (cb_insertTrayData_Ljava_util_ArrayList_ == null)
            {
                cb_insertTrayData_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_InsertTrayData_Ljava_util_ArrayList_));
            }
            return cb_insertTrayData_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Mirrors the insertPhotos callback, but the element type is BookTrayPhotosModel.
        /// </summary>
        private static bool n_InsertTrayData_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_trayPhotos)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The element type chosen here decides how each Java item is wrapped when the managed
            // override reads the list.
            IList<BookTrayPhotosModel> trayPhotos = JavaList<BookTrayPhotosModel>.FromJniHandle(native_trayPhotos, JniHandleOwnership.DoNotTransfer);
            return helper.InsertTrayData(trayPhotos);
        }

        /// <summary>
        /// Binds to Java insertTrayData(ArrayList) returning boolean.
        /// </summary>
        [Register("insertTrayData", "(Ljava/util/ArrayList;)Z", "GetInsertTrayData_Ljava_util_ArrayList_Handler")]
        public virtual unsafe bool InsertTrayData(IList<BookTrayPhotosModel> trayPhotos)
        {
            // Converts the tray photos into a Java list through a local reference owned by this
            // call.
            IntPtr native_trayPhotos = JavaList<BookTrayPhotosModel>.ToLocalJniHandle(trayPhotos);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_trayPhotos);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("insertTrayData.(Ljava/util/ArrayList;)Z", this, args);
            }
            finally
            {
                // Releases the list reference once the Java result is known.
                JNIEnv.DeleteLocalRef(native_trayPhotos);
            }
        }

        /// <summary>
        /// Caches the delegate for isBookExists, a query that returns boolean.
        /// </summary>
        private static Delegate GetIsBookExists_Ljava_lang_String_Handler()
        {
            if (cb_isBookExists_Ljava_lang_String_ == null)
            {
                cb_isBookExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_IsBookExists_Ljava_lang_String_));
            }
            return cb_isBookExists_Ljava_lang_String_;
        }

        /// <summary>
        /// native_bookFilePath is the Java String argument.
        /// </summary>
        private static bool n_IsBookExists_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bookFilePath)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the path into a managed string before dispatching.
            string bookFilePath = JNIEnv.GetString(native_bookFilePath, JniHandleOwnership.DoNotTransfer);
            return helper.IsBookExists(bookFilePath);
        }

        /// <summary>
        /// Binds to Java isBookExists(String) returning boolean. The result is whatever the Java or
        /// overriding implementation returns.
        /// </summary>
        [Register("isBookExists", "(Ljava/lang/String;)Z", "GetIsBookExists_Ljava_lang_String_Handler")]
        public virtual unsafe bool IsBookExists(string bookFilePath)
        {
            // Allocates a local string reference, which the finally block below releases.
            IntPtr native_bookFilePath = JNIEnv.NewString(bookFilePath);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_bookFilePath);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isBookExists.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // Releases the path reference after the call.
                JNIEnv.DeleteLocalRef(native_bookFilePath);
            }
        }

        /// <summary>
        /// OnCreate returns nothing, so the delegate is an Action over JNIEnv, Java this and the
        /// database handle instead of a Func with a result.
        /// </summary>
        private static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler()
        {
            if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
            {
                cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_));
            }
            return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
        }

        /// <summary>
        /// SQLiteOpenHelper calls onCreate when the database is first created. This callback
        /// forwards it to the managed override.
        /// </summary>
        private static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_(IntPtr jnienv, IntPtr native__this, IntPtr native_db)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the SQLiteDatabase handle without taking ownership; the platform still manages
            // the database object.
            SQLiteDatabase db = Java.Lang.Object.GetObject<SQLiteDatabase>(native_db, JniHandleOwnership.DoNotTransfer);
            helper.OnCreate(db);
        }

        /// <summary>
        /// This overrides SQLiteOpenHelper.OnCreate. The V at the end of the signature marks a void
        /// return.
        /// </summary>
        [Register("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
        public override unsafe void OnCreate(SQLiteDatabase db)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(db == null ? IntPtr.Zero : db.Handle);
            // Uses the void variant of the invoke call because Java returns nothing.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, args);
        }

        /// <summary>
        /// The two II in the signature are the old and new version ints, so the Action carries two
        /// extra int parameters.
        /// </summary>
        private static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler()
        {
            if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
            {
                cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, int>(n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II));
            }
            return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
        }

        /// <summary>
        /// The ints arrive as plain values, so only the helper and database handles need
        /// converting.
        /// </summary>
        private static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II(IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SQLiteDatabase db = Java.Lang.Object.GetObject<SQLiteDatabase>(native_db, JniHandleOwnership.DoNotTransfer);
            // SQLiteOpenHelper calls onUpgrade when the stored schema version is lower than the
            // one requested. For example, opening version 2 over a version 1 file passes
            // oldVersion 1 and newVersion 2.
            helper.OnUpgrade(db, oldVersion, newVersion);
        }

        /// <summary>
        /// Signature (Landroid/database/sqlite/SQLiteDatabase;II)V: a database and two ints in,
        /// nothing out.
        /// </summary>
        [Register("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
        public override unsafe void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {
            // Three argument slots, filled in the exact order of the JNI signature. Swapping the
            // two ints would silently reverse the version numbers.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(db == null ? IntPtr.Zero : db.Handle);
            // Ints are stored directly in the argument value, so they need no handle and no
            // cleanup.
            args[1] = new JniArgumentValue(oldVersion);
            args[2] = new JniArgumentValue(newVersion);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V", this, args);
        }

        /// <summary>
        /// Caches the delegate for removeDeletePhotoFromBookTrayTable, which takes a String
        /// argument.
        /// </summary>
        private static Delegate GetRemoveDeletePhotoFromBookTrayTable_Ljava_lang_String_Handler()
        {
            if (cb_removeDeletePhotoFromBookTrayTable_Ljava_lang_String_ == null)
            {
                cb_removeDeletePhotoFromBookTrayTable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_RemoveDeletePhotoFromBookTrayTable_Ljava_lang_String_));
            }
            return cb_removeDeletePhotoFromBookTrayTable_Ljava_lang_String_;
        }

        /// <summary>
        /// native_deleteBookTrayId is the Java String argument, converted below.
        /// </summary>
        private static bool n_RemoveDeletePhotoFromBookTrayTable_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_deleteBookTrayId)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string deleteBookTrayId = JNIEnv.GetString(native_deleteBookTrayId, JniHandleOwnership.DoNotTransfer);
            return helper.RemoveDeletePhotoFromBookTrayTable(deleteBookTrayId);
        }

        /// <summary>
        /// Binds to Java removeDeletePhotoFromBookTrayTable(String) returning boolean.
        /// </summary>
        [Register("removeDeletePhotoFromBookTrayTable", "(Ljava/lang/String;)Z", "GetRemoveDeletePhotoFromBookTrayTable_Ljava_lang_String_Handler")]
        public virtual unsafe bool RemoveDeletePhotoFromBookTrayTable(string deleteBookTrayId)
        {
            // Creates the local string reference that the finally block releases.
            IntPtr native_deleteBookTrayId = JNIEnv.NewString(deleteBookTrayId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_deleteBookTrayId);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("removeDeletePhotoFromBookTrayTable.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_deleteBookTrayId);
            }
        }

        /// <summary>
        /// Caches the delegate for setBookViewed, another String-in, boolean-out method.
        /// </summary>
        private static Delegate GetSetBookViewed_Ljava_lang_String_Handler()
        {
            if (cb_setBookViewed_Ljava_lang_String_ == null)
            {
                cb_setBookViewed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_SetBookViewed_Ljava_lang_String_));
            }
            return cb_setBookViewed_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the book id and calls the virtual SetBookViewed.
        /// </summary>
        private static bool n_SetBookViewed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bookId)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string bookId = JNIEnv.GetString(native_bookId, JniHandleOwnership.DoNotTransfer);
            return helper.SetBookViewed(bookId);
        }

        /// <summary>
        /// Binds to Java setBookViewed(String) returning boolean.
        /// </summary>
        [Register("setBookViewed", "(Ljava/lang/String;)Z", "GetSetBookViewed_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetBookViewed(string bookId)
        {
            // Owned local reference, released in the finally block below.
            IntPtr native_bookId = JNIEnv.NewString(bookId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_bookId);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setBookViewed.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bookId);
            }
        }

        /// <summary>
        /// Caches the delegate for setClusterProcessed.
        /// </summary>
        private static Delegate GetSetClusterProcessed_Ljava_lang_String_Handler()
        {
            if (cb_setClusterProcessed_Ljava_lang_String_ == null)
            {
                cb_setClusterProcessed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_SetClusterProcessed_Ljava_lang_String_));
            }
            return cb_setClusterProcessed_Ljava_lang_String_;
        }

        /// <summary>
        /// The argument is a folder path passed as a Java String.
        /// </summary>
        private static bool n_SetClusterProcessed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_folderPath)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string folderPath = JNIEnv.GetString(native_folderPath, JniHandleOwnership.DoNotTransfer);
            return helper.SetClusterProcessed(folderPath);
        }

        /// <summary>
        /// Binds to Java setClusterProcessed(String) returning boolean.
        /// </summary>
        [Register("setClusterProcessed", "(Ljava/lang/String;)Z", "GetSetClusterProcessed_Ljava_lang_String_Handler")]
        public virtual unsafe bool SetClusterProcessed(string folderPath)
        {
            // The string reference lives only for this call and is released in finally.
            IntPtr native_folderPath = JNIEnv.NewString(folderPath);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_folderPath);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setClusterProcessed.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_folderPath);
            }
        }

        /// <summary>
        /// This method takes a model plus a boolean (Z), so the Func has a bool parameter before
        /// its bool result.
        /// </summary>
        private static Delegate GetSetDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ZHandler()
        {
            if (cb_setDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z == null)
            {
                cb_setDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool, bool>(n_SetDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z));
            }
            return cb_setDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z;
        }

        /// <summary>
        /// isSelected is already a managed bool; only the helper and model handles need wrapping.
        /// </summary>
        private static bool n_SetDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_bookLayoutPhotosModel, bool isSelected)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BookLayoutPhotosModel bookLayoutPhotosModel = Java.Lang.Object.GetObject<BookLayoutPhotosModel>(native_bookLayoutPhotosModel, JniHandleOwnership.DoNotTransfer);
            return helper.SetDeletePhotoInfoBookLayoutPhototable(bookLayoutPhotosModel, isSelected);
        }

        /// <summary>
        /// Signature (L...BookLayoutPhotosModel;Z)Z: a model and a boolean in, boolean out.
        /// </summary>
        [Register("setDeletePhotoInfoBookLayoutPhototable", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Z)Z", "GetSetDeletePhotoInfoBookLayoutPhototable_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_ZHandler")]
        public virtual unsafe bool SetDeletePhotoInfoBookLayoutPhototable(
            BookLayoutPhotosModel bookLayoutPhotosModel,
             bool isSelected)
        {
            // Two slots, model first and flag second, matching the JNI signature order.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // The model's Handle is borrowed, so no cleanup is required even though a second
            // argument follows.
            args[0] = new JniArgumentValue(bookLayoutPhotosModel == null ? IntPtr.Zero : bookLayoutPhotosModel.Handle);
            // The boolean is stored directly as a JNI jboolean value.
            args[1] = new JniArgumentValue(isSelected);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("setDeletePhotoInfoBookLayoutPhototable.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Z)Z", this, args);
        }

        /// <summary>
        /// Caches the delegate for setDuplicatePhoto, which takes an ArrayList of PhotoModel.
        /// </summary>
        private static Delegate GetSetDuplicatePhoto_Ljava_util_ArrayList_Handler()
        {
            if (cb_setDuplicatePhoto_Ljava_util_ArrayList_ == null)
            {
                cb_setDuplicatePhoto_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_SetDuplicatePhoto_Ljava_util_ArrayList_));
            }
            return cb_setDuplicatePhoto_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// native_updateTrayPhotos refers to the Java ArrayList argument.
        /// </summary>
        private static bool n_SetDuplicatePhoto_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_updateTrayPhotos)
        {
            SQLiteHelper helper = Java.Lang.Object.GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Exposes the Java list to the override as IList<PhotoModel> without taking ownership.
            IList<PhotoModel> updateTrayPhotos = JavaList<PhotoModel>.FromJniHandle(native_updateTrayPhotos, JniHandleOwnership.DoNotTransfer);
            return helper.SetDuplicatePhoto(updateTrayPhotos);
        }

        /// <summary>
        /// Binds to Java setDuplicatePhoto(ArrayList) returning boolean.
        /// </summary>
        [Register("setDuplicatePhoto", "(Ljava/util/ArrayList;)Z", "GetSetDuplicatePhoto_Ljava_util_ArrayList_Handler")]
        public virtual unsafe bool SetDuplicatePhoto(IList<PhotoModel> updateTrayPhotos)
        {
            // Builds a local Java list reference from the managed list for the duration of the
            // call.
            IntPtr native_updateTrayPhotos = JavaList<PhotoModel>.ToLocalJniHandle(updateTrayPhotos);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_updateTrayPhotos);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setDuplicatePhoto.(Ljava/util/ArrayList;)Z", this, args);
            }
            finally
            {
                // Releases the list reference whether the call returns or throws.
                JNIEnv.DeleteLocalRef(native_updateTrayPhotos);
            }
        }
    }
}
