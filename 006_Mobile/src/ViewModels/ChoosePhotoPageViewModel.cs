/*
 * Backs a page for picking photos from one album. Each album photo is wrapped in a UIPhoto that
 * carries its position, and the view model tracks which ones the user has selected. In print mode
 * (PhotosForPrints) it also copies each selection change into the cart service and sends a
 * telemetry event. The constructor loads the album and, when a working product exists and the
 * action is not UploadToPhotoCenter, reads that product's size including bleed and its minimum
 * DPI. An enlarged-photo viewer pages through Photos using CurrentIndex and the arrow commands,
 * and clears Source on photos outside a small window around the current one. Much shared state
 * lives in App statics such as WorkingProduct and WorkingMobilePrints.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.TemplateRender;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Views;
using SkiaSharp;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class ChoosePhotoPageViewModel : BaseViewModel
    {
        private int _currentIndex;
        private Album _album;
        private string _photoName;
        /// <summary>
        /// Set only by the constructor, and only when it reads the working product; otherwise it
        /// keeps its default, as does _workProductSize.
        /// </summary>
        private float _productMinDpi;
        private TemplateSize _workProductSize;
        private ChoosePhotoActions _choosePhotoAction;

        private UIPhoto _selectedEnlargedPhoto;
        public string AlbumName { get; set; }
        public string SelectedPhotoName
        {
            get => _photoName;
            set
            {
                _photoName = value;
                OnPropertyChanged(nameof(SelectedPhotoName));
            }
        }

        /// <summary>
        /// The setter indexes Photos, so any non-negative value must be below Photos.Count. A
        /// negative value stores the index but leaves SelectedPhotoName unchanged.
        /// </summary>
        public int CurrentIndex
        {
            get => _currentIndex;
            set
            {
                _currentIndex = value;
                if (_currentIndex >= 0)
                {
                    SelectedPhotoName = Photos[_currentIndex].Photo.DisplayName;
                }
                OnPropertyChanged(nameof(CurrentIndex));
            }
        }

        public UIPhoto SelectedEnlargedPhoto
        {
            get => _selectedEnlargedPhoto;
            protected set
            {
                _selectedEnlargedPhoto = value;
                OnPropertyChanged(nameof(SelectedEnlargedPhoto));
            }
        }

        public Album Album => _album;

        /// <summary>
        /// Reads _album, which UpdateAlbum assigns from the constructor, so it is available as soon
        /// as construction ends.
        /// </summary>
        public bool IsDevicePhotos => _album.RepositorySource == RepositorySource.Device;

        public bool IsRefreshing { get; set; }
        public bool IsBusy { get; set; } = false;
        public ObservableRangeCollection<UIPhoto> Photos { get; set; } = new ObservableRangeCollection<UIPhoto>();
        public bool MultiSelect { get; set; } = true;
        /// <summary>
        /// Public field, so changing it raises no PropertyChanged. When true, selection changes are
        /// mirrored into the cart.
        /// </summary>
        public bool PhotosForPrints = false;
        readonly ICartService _cartService = App.Container.GetInstance<ICartService>();

        public ICommand BackToAlbumsCommand { get; protected set; }

        /// <summary>
        /// A new Command is created each time the property is read.
        /// </summary>
        public ICommand RefreshCommand => new Command(() => RefreshAlbum());

        public ICommand ItemAppearingCommand { get; set; }

        public ICommand RightArrowControlCommand { get; set; }
        public ICommand LeftArrowControlCommand { get; set; }

        private bool _isSwipeEnable = true;

        public bool IsSwipeEnabled
        {
            get => _isSwipeEnable;
            set
            {
                _isSwipeEnable = value;
                OnPropertyChanged(nameof(IsSwipeEnabled));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// This list contains the selected images that users' has selected within the photo library 
        /// </summary>
        public List<UIPhoto> SelectedImages = new List<UIPhoto>();

        public ChoosePhotoPageViewModel(Album album, INavigation navigation, ChoosePhotoActions choosePhotoAction)
        {
            // UpdateAlbum is async void but contains no await, so it runs to completion here and
            // Photos is filled before the rest of the constructor runs.
            UpdateAlbum(album);

            Navigation = navigation;
            _choosePhotoAction = choosePhotoAction;

            // Product size and minimum DPI are needed only when picking for a product; uploads
            // skip them, and so does the case with no working product.
            if (choosePhotoAction != ChoosePhotoActions.UploadToPhotoCenter && App.WorkingProduct != null)
            {
                _workProductSize = GetProductSize();
                _productMinDpi = GetMinDpi();
            }

            BackToAlbumsCommand = new Command(async () => await GoBackToAlbumsPage());
            ItemAppearingCommand = new Command<ItemVisibilityEventArgs>(ItemAppearing);
            RightArrowControlCommand = new Command(async () => await RightArrowClicked());
            LeftArrowControlCommand = new Command(async () => await LeftArrowClick());
        }

        public Task GoBackToAlbumsPage()
        {
            // Queued thumbnail renders, including the ones UpdateAlbum queued, are aborted before
            // the page is popped.
            App.ThumbnailRenderThread.AbortAllRenders();

            return Navigation.PopAsync();
        }

        public delegate Task<bool> DisplayAlertEvent(string msg, string proceed, string cancel);
        public DisplayAlertEvent DisplayAlert { get; set; }

        public delegate void LoadSpinnerEvent(bool val);
        public LoadSpinnerEvent SetTheSpinner;

        /// <summary>
        /// Clears WorkingMobilePrints first, so when no other code adds to it meanwhile it ends up
        /// holding just the print built from usePhoto.
        /// </summary>
        public async Task SetupProductTemplate(Photo usePhoto)
        {
            App.WorkingMobilePrints.Clear();

            var print = await ViewModel.SetupTemplate(usePhoto, App.WorkingProduct, PhotosForPrints);

            App.WorkingMobilePrints.Add(print);
        }

        private async Task AddPhotoToCart(UIPhoto uiPhoto)
        {
            var print = await ViewModel.SetupTemplate(uiPhoto.Photo, App.WorkingProduct, PhotosForPrints);
            // The cart receives the print without its template image.
            print.Template.Image = null;
            await _cartService.AddToCart(print);


            await TelemtryService.TrackEvent("AddPhotoToCart", new Dictionary<string, string>()
            {
                { "RepositorySource", uiPhoto.Photo.RepositorySource.ToString() },
                { "ClientId", App.InstallId.ToString() },
                { "Size", print.Size ?? "" },
                { "Sku", print.ProductSku ?? "" },
            })
                .ConfigureAwait(false);
        }
       
        /// <summary>
        /// Builds the prints one at a time, passing true as the extra SetupTemplate argument, then
        /// adds them to the cart in a single call and logs one event flagged Multiple rather than
        /// one event per photo.
        /// </summary>
        private async Task AddPhotosToCart(List<UIPhoto> uiPhotos)
        {
            List<MobilePrint> items = new List<MobilePrint>();

            foreach (var uiPhoto in uiPhotos)
            {
                var print = await ViewModel.SetupTemplate(uiPhoto.Photo, App.WorkingProduct, PhotosForPrints, true);
                print.Template.Image = null;
                items.Add(print);
            }

            await _cartService.AddPrintsToCart(items);


            await TelemtryService.TrackEvent("AddPhotoToCart", new Dictionary<string, string>()
            {
                { "Multiple", "true" },
                { "ClientId", App.InstallId.ToString() },
            })
                .ConfigureAwait(false);
        }



        private async Task RemovePhotoFromCart(UIPhoto uiPhoto)
        {
            await _cartService.RemovePrintsForPhotoFromCart(uiPhoto.Photo);

            await TelemtryService.TrackEvent("RemovePhotoFromCart", new Dictionary<string, string>()
            {
                { "RepositorySource", uiPhoto.Photo.RepositorySource.ToString() },
                { "ClientId", App.InstallId.ToString() },
            })
               .ConfigureAwait(false);
        }

        /// <summary>
        /// Not async: the telemetry call is started without being awaited, and the task returned to
        /// the caller is the cart removal. It reads App.WorkingProduct.Type, so a working product
        /// must be set.
        /// </summary>
        private Task RemovePhotosFromCart(IEnumerable<UIPhoto> uiPhotos)
        {
            var photos = new List<Photo>();

            foreach (var uiPhoto in uiPhotos)
            {
                photos.Add(uiPhoto.Photo);
            }

            TelemtryService.TrackEvent("RemovePhotoFromCart", new Dictionary<string, string>()
            {
                { "Multiple", "true" },
                { "ClientId", App.InstallId.ToString() },
            });

            return _cartService.RemovePrintsForPhotosFromCart(photos, App.WorkingProduct.Type);
        }

        public TemplateRect BoundingSize { get; set; }

        /// <summary>
        /// Replaces Photos with a new collection, which is why PropertyChanged for Photos is raised
        /// at the end. Each UIPhoto's Index is its position in the album order.
        /// </summary>
        private async void UpdateAlbum(Album album)
        {
            Photos = new ObservableRangeCollection<UIPhoto>();

            _album = album;

            AlbumName = _album.DisplayName;

            var photosList = _album.Photos;
            var prerenderPhotos = new List<Photo>();
            var index = 0;

            foreach (var p in photosList)
            {

                var uiPhoto = new UIPhoto
                {
                    Photo = p,
                    Index = index
                };

                // SelectedImages is not cleared here, so a photo selected before a refresh comes
                // back selected on its new UIPhoto wrapper.
                if (SelectedImages.Any(x => x.Photo.Id.Equals(p.Id)))
                {
                    uiPhoto.IsSelected = SelectedImages.Where(x => x.Photo.Equals(p)).First().IsSelected;
                }


                Photos.Add(uiPhoto);

                // The count is checked before each add, so the prerender list stops growing at 101
                // photos; later photos are only listed, not queued.
                if (prerenderPhotos.Count <= 100)
                {
                    prerenderPhotos.Add(p);
                }

                index++;
            }

            App.ThumbnailRenderThread.SetMainQueue(prerenderPhotos);

            OnPropertyChanged(nameof(Photos));
        }

        private void RefreshAlbum()
        {

            // Because UpdateAlbum finishes synchronously, the reload is complete before
            // IsRefreshing is reset.
            UpdateAlbum(_album);


            IsRefreshing = false;

            // IsRefreshing is an auto-property, so the change has to be announced by hand for the
            // pull-to-refresh control to stop.
            OnPropertyChanged(nameof(IsRefreshing));
        }

        /// <summary>
        /// A group of photos appearing in the list triggers resolution checks for its members, one
        /// after another. Elements are cast to UIPhoto, and App.WorkingProduct must be set whenever
        /// the action is not an upload.
        /// </summary>
        async void ItemAppearing(ItemVisibilityEventArgs e)
        {
            if (_choosePhotoAction != ChoosePhotoActions.UploadToPhotoCenter && e.Item is ObservableCollection<object>)
            {
                var photoGroup = e.Item as ObservableCollection<object>;

                if (App.WorkingProduct.IsTypePrint() || App.WorkingProduct.Type.Attributes.IsMultiPage(App.CultureInfo.Name))
                {
                    foreach (UIPhoto uiPhoto in photoGroup)
                    {
                        uiPhoto.IsResolutionOkay = await CheckResolution(uiPhoto.Photo);
                    }
                }
            }
        }

        /// <summary>
        /// For print products a full template is built and the print checks itself. Other products
        /// compare the photo's pixel size against the product's minimum DPI using the shared
        /// multi-surface template.
        /// </summary>
        private async Task<bool> CheckResolution(Photo photo)
        {
            if (App.WorkingProduct.IsTypePrint())
            {
                var newPrint = await ViewModel.SetupTemplate(photo, App.WorkingProduct, PhotosForPrints);
                return await newPrint.CheckResolution();
            }

            return App.MultSurfaceProductTemplateImageForLowResChecking.IsResolutionOK(new TemplateSize(photo.GetWidth(), photo.GetHeight()), App.WorkingProduct.GetMinimumDpi());
        }

        /// <summary>
        /// Two modes. Outside print mode with single select, photos used by the first working print
        /// are checked, and LastPhotoSelected ends as the last such photo in Photos order; with
        /// multi-select nothing changes. In print mode every photo is checked against the cart,
        /// waiting synchronously on each cart query.
        /// </summary>
        public void InitializePhotoCheckboxes()
        {
            if (PhotosForPrints == false)
            {
                if (MultiSelect == false)
                {
                    var print = App.WorkingMobilePrints.FirstOrDefault();
                    if (print != null)
                    {
                        SelectedImages.Clear();

                        foreach (var photo in Photos)
                        {
                            if (print.HasPhoto(photo.Photo))
                            {
                                photo.IsSelected = true;
                                LastPhotoSelected = photo;
                                SelectedImages.Add(photo);
                            }
                            else
                            {
                                photo.IsSelected = false;
                            }
                        }
                    }
                }
            }
            else
            {
                SelectedImages.Clear();

                foreach (var photo in Photos)
                {
                    photo.IsSelected = _cartService.DoesPhotoHavePrintInCart(photo.Photo, App.WorkingProduct.Type).Result;

                    if (photo.IsSelected)
                    {
                        SelectedImages.Add(photo);
                    }
                }
            }
        }

        /// <summary>
        /// Expects uiPhoto.IsSelected to already hold the new state. Selecting adds the photo to
        /// SelectedImages and, in print mode, to the cart; deselecting removes it from both. Cart
        /// totals are refreshed in either case.
        /// </summary>
        public async Task PhotoSelectedChanged(UIPhoto uiPhoto)
        {
            // Photo was deleted from the device (may not be removed from the photo album view yet.)
            if ((uiPhoto.Photo.Height <= 0 || uiPhoto.Photo.Width <= 0) ||
                (uiPhoto.Photo.RepositorySource == RepositorySource.Device && !(uiPhoto.Photo.Size > 0)))
            {
                // Device photo was deleted
                return;
            }

            if (uiPhoto.IsSelected)
            {
                // Single select: the previously chosen photo is unchecked and SelectedImages
                // cleared, so only one photo remains selected.
                if (MultiSelect == false && LastPhotoSelected != null)
                {
                    if (LastPhotoSelected != uiPhoto)
                    {
                        LastPhotoSelected.IsSelected = false;
                        SelectedImages.Clear();
                    }

                    // After a refresh LastPhotoSelected can be a wrapper from an older Photos
                    // collection, so the matching wrapper currently in Photos is unchecked as
                    // well.
                    if (LastPhotoSelected.Photo.Id != uiPhoto.Photo.Id)
                    {
                        if (Photos.Any(x => x.Photo.Id.Equals(LastPhotoSelected.Photo.Id)))
                        {
                            Photos.Where(x => x.Photo.Equals(LastPhotoSelected.Photo)).First().IsSelected = false;
                        }
                    }
                }

                LastPhotoSelected = uiPhoto;
                SelectedImages.Add(uiPhoto);

                if (PhotosForPrints)
                {
                    await AddPhotoToCart(uiPhoto);
                }
            }
            else
            {
                // Matching is by Photo rather than by wrapper, so stale wrappers left over from
                // before a refresh are also removed.
                SelectedImages.RemoveAll(x => x.Photo.Equals(uiPhoto.Photo));
                Photos.Where(x => x.Photo.Equals(uiPhoto.Photo)).First().IsSelected = false;

                if (PhotosForPrints)
                {
                    await RemovePhotoFromCart(uiPhoto);
                }
            }

            // Runs even when PhotosForPrints is false and the cart was not touched.
            _cartService.RefreshTotals();

            OnPropertyChanged(nameof(Photos));
        }

        public UIPhoto LastPhotoSelected;

        /// <summary>
        /// Acts only in multi-select mode with a non-empty list. Selecting appends without checking
        /// for duplicates and makes the batch's last photo LastPhotoSelected; deselecting leaves
        /// LastPhotoSelected as it was.
        /// </summary>
        public async Task SetPhotosSelected(List<UIPhoto> photos, bool isSelected)
        {
            if (MultiSelect && photos != null && photos.Count > 0)
            {
                if (isSelected)
                {
                    LastPhotoSelected = photos.Last();
                    SelectedImages.AddRange(photos);

                    if (PhotosForPrints)
                    {
                        await AddPhotosToCart(photos);
                    }
                }
                else
                {
                    foreach (var p in photos)
                    {
                        // Removal here is by Photo, so entries left over from before a refresh also go.
                        SelectedImages.RemoveAll(x => x.Photo.Equals(p.Photo));
                    }

                    if (PhotosForPrints)
                    {
                        await RemovePhotosFromCart(photos);
                    }
                }

                _cartService.RefreshTotals();
            }
        }
        /// <summary>
        /// Sums Photo.Size over SelectedImages and divides by 1048576 (2^20). For example, three
        /// photos of 2097152 bytes each total 6291456 bytes, which is 6 MB.
        /// </summary>
        public decimal GetTotalSelectedImageSizeInMB()
        {
            if (SelectedImages == null || !(SelectedImages.Count > 0)) return 0;

            var bytes = 0;

            foreach (var image in SelectedImages)
            {
                bytes += image.Photo.Size;
            }

            if (bytes == 0) return 0;

            return (decimal)bytes / 1048576;
        }

        /// <summary>
        /// Keeps images loaded for the current index, the next two and the previous one, and sets
        /// Source to null on every other photo. For example, current 5 of 10 keeps indices 4, 5, 6
        /// and 7. This relies on UIPhoto.Index matching the photo's position in Photos, as
        /// UpdateAlbum assigns it.
        /// </summary>
        public async Task SelectNextEnlargedPhoto(UIPhoto photo)
        {
            var photoRet = photo;
            int currentInd = this.Photos.IndexOf(photo);

            IList<int> photosInMemory = new List<int>();
            photosInMemory.Add(currentInd);

            for(int i = 1; i <= 2; i++)
            {
                if(currentInd + i < Photos.Count)
                {
                    photosInMemory.Add(currentInd + i);
                    photoRet = Photos[currentInd + 1];
                }
            }

            if (currentInd - 1 >= 0)
            {
                photosInMemory.Add(currentInd - 1);
            }


            Photos.ToList().ForEach(x =>
            {
                if(!photosInMemory.Contains(x.Index))
                {
                    x.Source = null;
                }
            });
        }

        /// <summary>
        /// Mirror of SelectNextEnlargedPhoto: it keeps the current index, the two before it and the
        /// one after. For example, current 0 keeps only 0 and 1.
        /// </summary>
        public async Task SelectPreviousEnlargedPhoto(UIPhoto photo)
        {
            var photoRet = photo;
            int currentInd = this.Photos.IndexOf(photo);

            IList<int> photosInMemory = new List<int>();
            photosInMemory.Add(currentInd);

            for (int i = 1; i <= 2; i++)
            {
                if (currentInd - i >= 0)
                {
                    photosInMemory.Add(currentInd - i);
                    photoRet = Photos[currentInd - 1];
                }
            }

            if (currentInd + 1 < Photos.Count)
            {
                photosInMemory.Add(currentInd + 1);
            }            

            Photos.ToList().ForEach(x =>
            {
                if (!photosInMemory.Contains(x.Index))
                {
                    x.Source = null;
                }
            });
        }

        public async Task ChangeSelectedEnlargedPhoto(UIPhoto photo)
        {
            // Both properties are bound to the view, so they are set on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedEnlargedPhoto = photo;
                IsSelected = photo.IsSelected;
            });
        }

        /// <summary>
        /// The bounds check comes before the increment, so the last photo never moves past the end.
        /// The CurrentIndex setter also updates SelectedPhotoName.
        /// </summary>
        public async Task RightArrowClicked()
        {
            if (CurrentIndex + 1 < Photos.Count)
            {
                CurrentIndex++;
                var photo = Photos[CurrentIndex];
                await SelectNextEnlargedPhoto(photo);
            }
        }

        public async Task LeftArrowClick()
        {
            if (CurrentIndex - 1 >= 0)
            {
                CurrentIndex--;
                var photo = Photos[CurrentIndex];
                await SelectPreviousEnlargedPhoto(photo);
            }
        }

        public void SetSwipingState(bool val)
        {
            IsSwipeEnabled = val;
        }

        /// <summary>
        /// Each side is the trim size plus bleed, read from the product specifications. For
        /// example, a width of 6 with BleedX 0.25 gives 6.25.
        /// </summary>
        private TemplateSize GetProductSize()
        {
            var trimW = App.WorkingProduct.Specifications.GetFloat(SpecificationKey.Width);
            var trimH = App.WorkingProduct.Specifications.GetFloat(SpecificationKey.Height);
            var bleedW = App.WorkingProduct.Specifications.GetFloat(SpecificationKey.BleedX);
            var bleedH = App.WorkingProduct.Specifications.GetFloat(SpecificationKey.BleedY);
            var w = trimW + bleedW;
            var h = trimH + bleedH;
            return new TemplateSize(w, h);
        }

        private float GetMinDpi()
        {
            return App.WorkingProduct.GetMinimumDpi();
        }
    }
}
