/*
 * Connects SQLiteHelper's update operations for cover images, clusters, layout texts, text
 * preferences, shuffled page layouts and trays with the Java class at
 * com/valsato/app/storage/Database/SQLiteHelper over JNI. Each public virtual method turns any
 * string arguments into Java local references and packs every argument into a stack-allocated
 * JniArgumentValue array in signature order. It then calls the Java method through the shared
 * _members table and releases the string references in a finally block. For calls coming from
 * Java, each Get...Handler method builds and caches a delegate around an n_ method, which wraps
 * the raw JNI handles and calls the matching public virtual method. Java methods returning Z map
 * to Func delegates ending in bool, and V methods map to Action delegates.
 */
using System;
using Android.Database.Sqlite;
using Android.Runtime;
using Java.Interop;
using Com.Valsato.App.Models.BookLayoutPhotos;
using Com.Valsato.App.Models.BookLayoutTexts;
using Com.Valsato.App.Models.Books;
using Com.Valsato.App.Models.Clusters;
using Com.Valsato.App.Models.PhotoLayout;

namespace Com.Valsato.App.Storage.Database
{
    public partial class SQLiteHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Shared by every wrapper below: it binds the Java class path to this managed type, and
        /// its InstanceMethods resolve and cache Java method IDs from the "name.signature" strings
        /// passed to each Invoke call.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/valsato/app/storage/Database/SQLiteHelper", typeof(SQLiteHelper));

        /// <summary>
        /// The JNI signature here must match the Java method exactly: one BookLayoutPhotosModel,
        /// one String, and a boolean result (Z); a mismatch fails the method lookup at call time.
        /// </summary>
        [Register("updateCoverImage", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;)Z", "GetUpdateCoverImage_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Handler")]
        public virtual unsafe bool UpdateCoverImage(BookLayoutPhotosModel model, string BookId)
        {
            // Creates a Java string as a JNI local reference; it must be freed explicitly, which
            // the finally block does whether or not the Java call throws.
            IntPtr nativeBookId = JNIEnv.NewString(BookId);
            try
            {
                // Two slots, one per Java parameter, in declaration order; stackalloc keeps the
                // argument block off the managed heap for the length of this call.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null model is sent as a zero handle, which Java receives as null rather than
                // failing on the managed side.
                args[0] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                args[1] = new JniArgumentValue(nativeBookId);
                // The lookup key is the Java method name, a dot, then its signature; the boolean
                // the Java method returns is passed straight back to the caller.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateCoverImage.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // Runs after the Java call returns or throws, so the local reference made for
                // BookId is not left behind in the thread's local reference table.
                JNIEnv.DeleteLocalRef(nativeBookId);
            }
        }

        /// <summary>
        /// Lazily creates the delegate that Java uses to reach n_UpdateExistsCluster; the first
        /// call stores it in the static field and later calls return the same instance.
        /// </summary>
        private static Delegate GetUpdateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_Handler()
        {
            // The null check makes creation happen once per field; two threads arriving together
            // could each build a delegate, and the later assignment simply wins.
            if (cb_updateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_ == null)
            {
                // The Func has jnienv, the Java this and one argument handle as inputs and a bool
                // output, matching the (ClustersModel)Z signature; JNINativeWrapper.CreateDelegate
                // wraps it for calls across the JNI boundary.
                cb_updateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_UpdateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_));
            }
            return cb_updateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_;
        }

        /// <summary>
        /// Entry point for calls from Java: it turns raw handles into managed objects and hands off
        /// to the virtual method, so a managed subclass override of UpdateExistsCluster is what
        /// runs.
        /// </summary>
        private static bool n_UpdateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the incoming references owned by the Java caller; the wrapper
            // does not delete them when it is collected.
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero native_p0 yields a null cluster, which is passed on as is.
            ClustersModel cluster = GetObject<ClustersModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Whatever the virtual method returns goes back to Java as the jboolean result.
            return helper.UpdateExistsCluster(cluster);
        }

        /// <summary>
        /// Single-argument wrapper; with no strings to create there is no local reference to
        /// release, so no try/finally is needed here.
        /// </summary>
        [Register("updateExistsCluster", "(Lcom/valsato/app/models/clusters/ClustersModel;)Z", "GetUpdateExistsCluster_Lcom_valsato_app_models_clusters_ClustersModel_Handler")]
        public virtual unsafe bool UpdateExistsCluster(ClustersModel cluster)
        {
            // One slot for the single ClustersModel parameter of the (ClustersModel)Z signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(cluster == null ? IntPtr.Zero : cluster.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateExistsCluster.(Lcom/valsato/app/models/clusters/ClustersModel;)Z", this, args);
        }

        /// <summary>
        /// Same lazy caching as the handler above, but for a void method, so the cached delegate is
        /// an Action rather than a Func.
        /// </summary>
        private static Delegate GetUpdateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler()
        {
            if (cb_updateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ == null)
            {
                // Four IntPtr inputs: jnienv, the Java this, the BookLayoutTextsModel handle and
                // the String handle; no return value because the Java signature ends in V.
                cb_updateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_UpdateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_));
            }
            return cb_updateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string argument to a managed string before calling the virtual method;
        /// a zero handle gives a null pageId.
        /// </summary>
        private static void n_UpdateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BookLayoutTextsModel model = GetObject<BookLayoutTextsModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The string contents are copied into a managed string, and DoNotTransfer leaves the
            // Java reference for its caller to manage.
            string pageId = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            helper.UpdateOrInsertToTableBookLayoutText(model, pageId);
        }

        /// <summary>
        /// Void counterpart of the wrappers above: the model goes in slot 0 and the page id in slot
        /// 1, matching the (BookLayoutTextsModel, String)V signature order.
        /// </summary>
        [Register("updateOrInsertToTableBookLayoutText", "(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", "GetUpdateOrInsertToTableBookLayoutText_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler")]
        public virtual unsafe void UpdateOrInsertToTableBookLayoutText(BookLayoutTextsModel model, string PageId)
        {
            IntPtr nativePageId = JNIEnv.NewString(PageId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                args[1] = new JniArgumentValue(nativePageId);
                // InvokeVirtualVoidMethod is used because the Java method returns nothing; any
                // Java exception surfaces here before the finally block runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateOrInsertToTableBookLayoutText.(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Frees the page id string whether or not the void call completed.
                JNIEnv.DeleteLocalRef(nativePageId);
            }
        }

        /// <summary>
        /// Builds and caches the Java-callable delegate for updateOrInsertToTableTextUserPref; its
        /// parameter shape is identical to the layout-text handler, but it resolves to a different
        /// Java method name.
        /// </summary>
        private static Delegate GetUpdateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler()
        {
            if (cb_updateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ == null)
            {
                cb_updateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_UpdateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_));
            }
            return cb_updateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_;
        }

        /// <summary>
        /// Mirrors the layout-text entry point but forwards to UpdateOrInsertToTableTextUserPref,
        /// so both Java methods can be overridden separately from managed code.
        /// </summary>
        private static void n_UpdateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BookLayoutTextsModel model = GetObject<BookLayoutTextsModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            string pageId = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            helper.UpdateOrInsertToTableTextUserPref(model, pageId);
        }

        /// <summary>
        /// Takes the same arguments as UpdateOrInsertToTableBookLayoutText; only the Java method
        /// named in the lookup string differs.
        /// </summary>
        [Register("updateOrInsertToTableTextUserPref", "(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", "GetUpdateOrInsertToTableTextUserPref_Lcom_valsato_app_models_bookLayoutTexts_BookLayoutTextsModel_Ljava_lang_String_Handler")]
        public virtual unsafe void UpdateOrInsertToTableTextUserPref(BookLayoutTextsModel model, string PageId)
        {
            IntPtr nativePageId = JNIEnv.NewString(PageId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                args[1] = new JniArgumentValue(nativePageId);
                // The method name in this string decides which Java method runs; copying another
                // wrapper without changing it would call the wrong Java method silently.
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateOrInsertToTableTextUserPref.(Lcom/valsato/app/models/bookLayoutTexts/BookLayoutTextsModel;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePageId);
            }
        }

        /// <summary>
        /// Caches the Java-callable delegate for updateRearrangeCoverImage, whose boolean result
        /// needs a Func ending in bool.
        /// </summary>
        private static Delegate GetUpdateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_Handler()
        {
            if (cb_updateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_ == null)
            {
                cb_updateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_UpdateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_));
            }
            return cb_updateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_;
        }

        /// <summary>
        /// Wraps the PhotoRearrangeModel handle without taking ownership and returns the managed
        /// result to Java.
        /// </summary>
        private static bool n_UpdateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PhotoRearrangeModel model = GetObject<PhotoRearrangeModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            return helper.UpdateRearrangeCoverImage(model);
        }

        /// <summary>
        /// Model-only wrapper: one argument slot and no strings to release.
        /// </summary>
        [Register("updateRearrangeCoverImage", "(Lcom/valsato/app/models/books/PhotoRearrangeModel;)Z", "GetUpdateRearrangeCoverImage_Lcom_valsato_app_models_books_PhotoRearrangeModel_Handler")]
        public virtual unsafe bool UpdateRearrangeCoverImage(PhotoRearrangeModel model)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
            // A null model is passed to Java as a null reference; the boolean result is returned
            // unchanged.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateRearrangeCoverImage.(Lcom/valsato/app/models/books/PhotoRearrangeModel;)Z", this, args);
        }

        /// <summary>
        /// Caches the delegate for the three-argument Java method; the Func takes five IntPtr
        /// inputs because jnienv and the Java this come before the model, book id and page id
        /// handles.
        /// </summary>
        private static Delegate GetUpdateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_updateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_ == null)
            {
                // For example, the (BookLayoutPhotosModel, String, String)Z signature gives 2 + 3
                // = 5 IntPtr inputs plus a bool result.
                cb_updateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>(n_UpdateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_));
            }
            return cb_updateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Unpacks arguments in Java parameter order: p0 is the model, p1 the book id and p2 the
        /// page id, so swapping them here would swap the ids given to the managed method.
        /// </summary>
        private static bool n_UpdateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BookLayoutPhotosModel model = GetObject<BookLayoutPhotosModel>(native_p0, JniHandleOwnership.DoNotTransfer);
            string bookId = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string pageId = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // The bool from the managed method goes back to Java unchanged.
            return helper.UpdateShufflepageLayoutInfo(model, bookId, pageId);
        }

        /// <summary>
        /// Here the book id comes before the page id, unlike UpdateTableBookLayoutText below, where
        /// the page id comes first.
        /// </summary>
        [Register("updateShufflepageLayoutInfo", "(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;Ljava/lang/String;)Z", "GetUpdateShufflepageLayoutInfo_Lcom_valsato_app_models_bookLayoutPhotos_BookLayoutPhotosModel_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe bool UpdateShufflepageLayoutInfo(BookLayoutPhotosModel model, string BookId, string PageId)
        {
            // Both strings are created before the try block; each yields a local reference that
            // the finally block deletes.
            IntPtr nativeBookId = JNIEnv.NewString(BookId);
            IntPtr nativePageId = JNIEnv.NewString(PageId);
            try
            {
                // Three slots in the order model, BookId, PageId, matching the Java parameter
                // order.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                args[1] = new JniArgumentValue(nativeBookId);
                args[2] = new JniArgumentValue(nativePageId);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateShufflepageLayoutInfo.(Lcom/valsato/app/models/bookLayoutPhotos/BookLayoutPhotosModel;Ljava/lang/String;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // Each created string gets its own DeleteLocalRef; adding a string parameter means
                // adding a matching delete here.
                JNIEnv.DeleteLocalRef(nativeBookId);
                JNIEnv.DeleteLocalRef(nativePageId);
            }
        }

        /// <summary>
        /// Caches the delegate for a void method that takes four arguments, so the Action has six
        /// IntPtr inputs: jnienv, the Java this, three string handles and the TextBoxModel handle.
        /// </summary>
        private static Delegate GetUpdateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_Handler()
        {
            if (cb_updateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_ == null)
            {
                // Four Java parameters plus jnienv and this give six IntPtr inputs, with no return
                // because the signature ends in V.
                cb_updateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_UpdateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_));
            }
            return cb_updateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_;
        }

        /// <summary>
        /// Reads the three strings in order text id, page id, book id, and the model last,
        /// following the Java signature.
        /// </summary>
        private static void n_UpdateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string textId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string pageId = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string bookId = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // The TextBoxModel handle is the fourth parameter (native_p3); a zero handle gives a
            // null model.
            TextBoxModel model = GetObject<TextBoxModel>(native_p3, JniHandleOwnership.DoNotTransfer);
            helper.UpdateTableBookLayoutText(textId, pageId, bookId, model);
        }

        /// <summary>
        /// Argument order is text id, page id, book id, then model; it differs from
        /// UpdateShufflepageLayoutInfo, which puts the model first and the book id before the page
        /// id.
        /// </summary>
        [Register("updateTableBookLayoutText", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;)V", "GetUpdateTableBookLayoutText_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_Handler")]
        public virtual unsafe void UpdateTableBookLayoutText(string TextId, string PageId, string BookId, TextBoxModel model)
        {
            IntPtr nativeTextId = JNIEnv.NewString(TextId);
            IntPtr nativePageId = JNIEnv.NewString(PageId);
            IntPtr nativeBookId = JNIEnv.NewString(BookId);
            try
            {
                // Four slots: three string references followed by the model handle.
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeTextId);
                args[1] = new JniArgumentValue(nativePageId);
                args[2] = new JniArgumentValue(nativeBookId);
                // The model goes last here, matching the position of TextBoxModel at the end of
                // the Java signature.
                args[3] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateTableBookLayoutText.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;)V", this, args);
            }
            finally
            {
                // All three string references are freed in the finally block, so an exception from
                // the Java call does not leave any of them behind.
                JNIEnv.DeleteLocalRef(nativeTextId);
                JNIEnv.DeleteLocalRef(nativePageId);
                JNIEnv.DeleteLocalRef(nativeBookId);
            }
        }

        /// <summary>
        /// Caches the delegate for the two-argument void method updateTextTable; the Action takes
        /// jnienv, the Java this, the text id handle and the model handle.
        /// </summary>
        private static Delegate GetUpdateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_Handler()
        {
            if (cb_updateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_ == null)
            {
                cb_updateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_UpdateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_));
            }
            return cb_updateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_;
        }

        /// <summary>
        /// The text id comes first and the model second, the reverse of the model-then-string order
        /// used by the layout-text methods.
        /// </summary>
        private static void n_UpdateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string textId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            TextBoxModel model = GetObject<TextBoxModel>(native_p1, JniHandleOwnership.DoNotTransfer);
            helper.UpdateTextTable(textId, model);
        }

        /// <summary>
        /// Releases the single string it creates; the model handle belongs to its managed wrapper
        /// and is not deleted here.
        /// </summary>
        [Register("updateTextTable", "(Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;)V", "GetUpdateTextTable_Ljava_lang_String_Lcom_valsato_app_models_photoLayout_TextBoxModel_Handler")]
        public virtual unsafe void UpdateTextTable(string TextId, TextBoxModel model)
        {
            IntPtr nativeTextId = JNIEnv.NewString(TextId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The string reference goes in slot 0 because the Java signature lists String
                // before TextBoxModel.
                args[0] = new JniArgumentValue(nativeTextId);
                args[1] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateTextTable.(Ljava/lang/String;Lcom/valsato/app/models/photoLayout/TextBoxModel;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeTextId);
            }
        }

        /// <summary>
        /// Caches the delegate for updateTrayInfo, which takes two strings and returns a boolean,
        /// so the Func has four IntPtr inputs and a bool result.
        /// </summary>
        private static Delegate GetUpdateTrayInfo_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_updateTrayInfo_Ljava_lang_String_Ljava_lang_String_ == null)
            {
                // Four IntPtr inputs: jnienv, the Java this, the tray id handle and the image URL
                // handle.
                cb_updateTrayInfo_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>(n_UpdateTrayInfo_Ljava_lang_String_Ljava_lang_String_));
            }
            return cb_updateTrayInfo_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both Java strings are copied into managed strings before the virtual call; a zero handle
        /// for either gives null.
        /// </summary>
        private static bool n_UpdateTrayInfo_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SQLiteHelper helper = GetObject<SQLiteHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string trayId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string imageUrl = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            return helper.UpdateTrayInfo(trayId, imageUrl);
        }

        /// <summary>
        /// String-only wrapper: both arguments become Java local references, and nothing is passed
        /// as a managed object handle.
        /// </summary>
        [Register("updateTrayInfo", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetUpdateTrayInfo_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe bool UpdateTrayInfo(string TrayId, string ImageUrl)
        {
            IntPtr nativeTrayId = JNIEnv.NewString(TrayId);
            IntPtr nativeImageUrl = JNIEnv.NewString(ImageUrl);
            try
            {
                // Two slots in the order tray id, image URL, matching (String, String)Z.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeTrayId);
                args[1] = new JniArgumentValue(nativeImageUrl);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateTrayInfo.(Ljava/lang/String;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // Frees both string references after the boolean result has been read or an
                // exception has been raised.
                JNIEnv.DeleteLocalRef(nativeTrayId);
                JNIEnv.DeleteLocalRef(nativeImageUrl);
            }
        }
    }
}
