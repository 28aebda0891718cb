// Stands in for the Android head's INativePages: closing the app ends the host; the photobook
// editor is 007's bound BookActivity and its books are kept by 007's SQLiteHelper.
using Android.App;
using Com.Valsato.App.Storage.Database;
using Com.Valsato.App.UI;
using Mobile.Interfaces;

namespace MobileHost
{
    public class NativePages : INativePages
    {
        public void CloseApp()
        {
            Host.Quit();
        }

        public void EditPhotobook(int photobookId)
        {
            BookActivity.IsEditPhotoBookbtnClick = true;
            _ = new BookActivity();
        }

        public bool IsPhotobookDeleted(int photobookId)
        {
            var books = SQLiteHelper.GetInstance(new Activity());
            return !books.IsBookExists(photobookId.ToString());
        }
    }
}
