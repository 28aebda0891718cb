/*
 * Describes one image source by name, description, thumbnail and repository source. Only Thumbnail
 * raises PropertyChanged when set, so bound views refresh when the thumbnail changes but not when
 * the other properties change.
 */
using System.ComponentModel;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Product;

namespace Mobile.Models
{
    public class ImageSourceItem : INotifyPropertyChanged
    {
        public string Name { get; set; }
        public string Description { get; set; }

        private string _thumbnail = string.Empty;
        public string Thumbnail
        {
            get => _thumbnail;
            set
            {
                _thumbnail = value;
                PropertyChanged?.Invoke(
                    this, new PropertyChangedEventArgs(nameof(Thumbnail)));
            }
        }
        public RepositorySource RepositorySource { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
