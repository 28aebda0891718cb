/*
 * Loads the albums of one photo repository and shows them as UIAlbum items.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Mobile.Models;
using MvvmHelpers;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The shopper's existing Photo Center albums, one of which receives the upload.
    /// </summary>
    public class UploadSelectAlbumPageViewModel : BaseViewModel
    {
        public ObservableRangeCollection<UIAlbum> Albums { get; set; } = new ObservableRangeCollection<UIAlbum>();

        public async Task PopulateAlbums()
        {
            var repository = App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto);
            List<Album> albums = await repository.GetAll();
            // Clearing after the await keeps the old list until the new data arrives; if GetAll
            // throws, the list is left as it was.
            Albums.Clear();
            Albums.AddRange(albums.Select(a => new UIAlbum(a)).ToList(), NotifyCollectionChangedAction.Add);
        }
    }
}
