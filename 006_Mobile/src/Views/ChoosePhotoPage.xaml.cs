/*
 * A photo picker page that lets the user select photos from one album and then hands the selection
 * on according to the action given at construction. That action can add prints to the cart, open
 * the product editor, upload photos to the photo center, or fill the selected image of a
 * multi-surface builder. The constructor sets the view model's PhotosForPrints and MultiSelect
 * flags and the Select All visibility for that action. The checkbox, tile and Select All handlers
 * change IsSelected, ask for confirmation where needed, and pass the change to the view model.
 * SetContinueState then refreshes the count label and the Select All text. The Continue button
 * branches on the same action.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Mobile.Extensions;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bradetec.Libraries.Common.Models.Product;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChoosePhotoPage : ContentPage
    {
        /// <summary>
        /// Last allocated size, so OnSizeAllocated resets the column count only when the size
        /// actually changes.
        /// </summary>
        double _width;
        double _height;

        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        /// <summary>
        /// Read-only view of the action fixed in the constructor; it drives the constructor setup,
        /// the selected-count label and the Continue branch.
        /// </summary>
        public ChoosePhotoActions ChoosePhotoAction { get => _choosePhotoAction; }
        private ChoosePhotoActions _choosePhotoAction { get; set; } = ChoosePhotoActions.ProductEdit;
        private RepositorySource _photoRepositorySource;
        public static View GetView { get; set; }
        ChoosePhotoPageViewModel _viewModel = null;
        /// <summary>
        /// Alert text shown by Continue when nothing is selected; the constructor sets it only for
        /// the product-edit, other-photo and multi-surface actions.
        /// </summary>
        string _message = string.Empty;
        /// <summary>
        /// Passed unchanged to UploadingPhotosPage when the action is UploadToPhotoCenter, so the
        /// caller must set it before the user presses Continue.
        /// </summary>
        public string PCUploadAlbumName { get; set; } = string.Empty;



        /// <summary>
        /// The view model is created and bound before SetContinueState and the switch, because both
        /// read and write its selection state and flags.
        /// </summary>
        public ChoosePhotoPage(Album album, ChoosePhotoActions choosePhotoAction = ChoosePhotoActions.ProductEdit)
        {
            InitializeComponent();
            ViewModel.SetupCartIcon(this, CartToolbarItem);
            this.ImageListView.TabIndex++;
            _choosePhotoAction = choosePhotoAction;
            _photoRepositorySource = album.RepositorySource;
            _viewModel = new ChoosePhotoPageViewModel(album, Navigation, choosePhotoAction);
            BindingContext = _viewModel;
            SetContinueState();

            switch (_choosePhotoAction)
            {
                case ChoosePhotoActions.ProductEdit:
                case ChoosePhotoActions.ChooseOtherPhoto:
                    // A print product allows several photos plus Select All; any other product is
                    // limited to one photo.
                    if (App.IsWorkingProductType(ProductType.Print))
                    {
                        _viewModel.PhotosForPrints = true;
                        SelectAll.IsVisible = true;
                        _message = AppResources.ChoosePhotoPageMessagePrints;
                    }
                    else
                    {
                        _viewModel.MultiSelect = false;
                        _message = AppResources.ChoosePhotoPageMessageOtherProducts;
                    }

                    break;
                case ChoosePhotoActions.ChoosePhotosForMultiSurfaceProduct:
                    _viewModel.MultiSelect = false;
                    _message = AppResources.ChoosePhotoPageMessageOtherProducts;
                    break;

                // Uploading allows multi-select with Select All and leaves the empty-selection
                // message unset.
                case ChoosePhotoActions.UploadToPhotoCenter:
                    _viewModel.MultiSelect = true;
                    SelectAll.IsVisible = true;
                    break;
            }

            // Checkbox initialization is skipped only for uploads.
            if (_choosePhotoAction != ChoosePhotoActions.UploadToPhotoCenter)
            {
                _viewModel.InitializePhotoCheckboxes();
            }
        }
        protected override void OnAppearing()
        {
            // Recomputes the count label and Select All text every time the page appears, not only
            // at construction.
            SetContinueState();
            base.OnAppearing();
        }
        /// <summary>
        /// Shows the loading overlay on the main thread, then builds the enlarged page and sets its
        /// photo on a worker task. It pushes the page and hides the overlay back on the main
        /// thread.
        /// </summary>
        private async void OnZoomImageTapped(object sender, EventArgs e)
        {
            EnlargedImageViewPage enlargedPhoto = null;
            Device.BeginInvokeOnMainThread(() =>
            {
                DependencyService.Get<ILoadingPageService>().InitLoadingPage(new LoadingIndicatorPage());
                DependencyService.Get<ILoadingPageService>().ShowLoadingPage();
            });

            if (!(sender is Image)) return;
            await Task.Run(async () =>
            {
                var imageSender = sender as Image;
                var photo = (UIPhoto)imageSender.BindingContext;

                // The enlarged page is built over this page's own view model instance.
                enlargedPhoto = InitializeEnlargePhotoPage(_viewModel);
                await _viewModel.ChangeSelectedEnlargedPhoto(photo);
            });
            Device.BeginInvokeOnMainThread(async () =>
            {
                await App.MainNavgation.PushAsyncSingle(enlargedPhoto);
                DependencyService.Get<ILoadingPageService>().HideLoadingPage();
            });
        }

        private async void OnTapCheckBoxChecked(object sender, EventArgs e)
        {
            if (!(sender is Controls.CheckBox)) return;
            var checkbox = (Controls.CheckBox)sender;

            var photo = checkbox.BindingContext as UIPhoto;
            // A photo counts as usable only with a known repository source or a nonzero size, plus
            // positive height and width. For example, an Unknown source with Size 0 is ignored.
            if (!((photo.Photo.RepositorySource != RepositorySource.Unknown || photo.Photo.Size > 0) && photo.Photo.Height > 0)) return;
            if (!(photo.Photo.Width > 0)) return;

            // The low-resolution warning shows only for a photo whose resolution is flagged and
            // whose IsSelected is true at this point.
            if (!photo.IsResolutionOkay && photo.IsSelected)
            {
                var LowResContinue = await DisplayAlert(AppResources.WishToContinue, AppResources.LowResolutionWarning, AppResources.OK, AppResources.Cancel);
                // Declining the low-resolution alert clears the selection and stops before any
                // accessibility or view model update.
                if (!LowResContinue)
                {
                    photo.IsSelected = false;
                    return;
                }
            }

            AccessibilityImageStatus(checkbox);

            // In print mode, clearing a photo removes it from the cart, so the user confirms
            // first; Cancel restores IsSelected to true.
            if (_viewModel.PhotosForPrints && !photo.IsSelected)
            {
                var remove = await ConfirmPhotoUnselect(AppResources.RemoveImageFromCart);
                if (!remove)
                {
                    photo.IsSelected = true;
                    return;
                }
            }

            await PhotoSelectedChanged(photo);
        }

        /// <summary>
        /// Tile taps flip IsSelected here directly and, unlike the checkbox handler, show no
        /// low-resolution alert. The grid's first child is taken as the image whose help text is
        /// toggled.
        /// </summary>
        private async void ImageListView_FlowItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null) return;

            var photo = (UIPhoto)e.Item;
            var grid = (Grid)e.Group;
            var image = (Image)grid.Children[0];

            if (!((photo.Photo.RepositorySource != RepositorySource.Unknown || photo.Photo.Size > 0) && photo.Photo.Height > 0)) return;
            if (!(photo.Photo.Width > 0)) return;

            AccessibilityImageStatus(image);

            photo.IsSelected = !photo.IsSelected;

            if (_viewModel.PhotosForPrints && !photo.IsSelected)
            {
                var remove = await ConfirmPhotoUnselect(AppResources.RemoveImageFromCart);
                if (!remove)
                {
                    photo.IsSelected = true;
                    return;
                }
            }

            await PhotoSelectedChanged(photo);

        }
        /// <summary>
        /// Swaps the automation help text: ImageUnselected becomes ImageSelected, and any other
        /// value becomes ImageUnselected. Views other than checkboxes and images are left alone.
        /// </summary>
        private void AccessibilityImageStatus(View view)
        {
            if (view is Controls.CheckBox || view is Image)
            {
                if (view.GetValue(AutomationProperties.HelpTextProperty).Equals(AppResources.ImageUnselected))
                {
                    view.SetValue(AutomationProperties.HelpTextProperty, AppResources.ImageSelected);
                }
                else
                {
                    view.SetValue(AutomationProperties.HelpTextProperty, AppResources.ImageUnselected);
                }
            }
        }

        async void ChoosePhotoButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                // With no selection, shows the action's message and returns before IsBusy is set.
                if (_viewModel.SelectedImages.Count <= 0)
                {
                    await DisplayAlert(AppResources.ChoosePhotoPageAlertTitle, _message, AppResources.OK);
                    return;
                }

                // IsBusy guards against a second press while navigation is still running.
                if (IsBusy) return;
                IsBusy = true;

                App.ThumbnailRenderThread.AbortAllRenders();

                switch (_choosePhotoAction)
                {
                    // Replaces the first photo of the first working print, resets the placeholder
                    // zoom to 1 and center-crops it, then clears the missing-photo flag before
                    // reopening the editor.
                    case ChoosePhotoActions.ChooseOtherPhoto:
                        var print = App.WorkingMobilePrints.FirstOrDefault();
                        print.FirstPhoto = _viewModel.LastPhotoSelected.Photo;
                        print.Template.GetFirstImagePlaceholder().SetZoom(1f);
                        print.Template.GetFirstImagePlaceholder().CenterCrop();
                        print.IsPhotoMissingFromSource = false;
                        await App.MainNavgation.PushAsyncSingle(new ProductEditPage(print));
                        break;


                    case ChoosePhotoActions.ProductEdit:
                        // Prints are finished by saving the cart service and opening the cart
                        // landing page. Settings then records that the user has been to the cart.
                        if (_viewModel.PhotosForPrints)
                        {
                            SetActivityIndicator(true);
                            // Yields once after showing the indicator and before the save starts.
                            await Task.Delay(1);

                            await _cartService.Save();

                            await App.MainNavgation.PushAsync(App.CartLandingPage);
                            Settings.UserHasBeenToCart = true;
                        }
                        else
                        {
                            SetActivityIndicator(true);
                            // Other products build their template from the most recently selected
                            // photo only.
                            await _viewModel.SetupProductTemplate(_viewModel.LastPhotoSelected.Photo);
                            await App.MainNavgation.PushAsyncSingle(new ProductEditPage());
                        }
                        break;

                    case ChoosePhotoActions.UploadToPhotoCenter:

                        var totalMB = _viewModel.GetTotalSelectedImageSizeInMB();
                        var copyright = GetCopyrightStatement();

                        var alertBody = copyright + Environment.NewLine + AppResources.UploadsTotal + " " + totalMB.ToString("F2") + " " + AppResources.MegabytesUnit;

                        var agree = await DisplayAlert(AppResources.CopyrightStatementTitle, alertBody, AppResources.Agree, AppResources.Disagree);

                        if (agree)
                        {
                            List<Photo> photos = new List<Photo>();
                            foreach (var uiPhoto in _viewModel.SelectedImages)
                            {
                                photos.Add(uiPhoto.Photo);
                            }

                            await App.MainNavgation.PushAsyncSingle(new UploadingPhotosPage(PCUploadAlbumName, photos));
                        }
                        break;
                    case ChoosePhotoActions.ChoosePhotosForMultiSurfaceProduct:
                        // The last MultiSurfaceProductBuilder on the stack supplies the view model
                        // and template to update.
                        var previousPage = (MultiSurfaceProductBuilder)Navigation.NavigationStack.Where(x => x.GetType().Equals(App.MultiSurfaceProductBuilder.GetType())).Last();
                        var StackIndex = Navigation.NavigationStack.Count;

                        // Walks the stack from the top down, removing each page until it reaches
                        // the nearest builder. That builder is removed too and replaced by a new
                        // one over the same view model.
                        for (int i = StackIndex - 1; i >= 0; i--)
                        {

                            if (App.MainNavgation.NavigationStack[i].GetType().Equals(typeof(MultiSurfaceProductBuilder)))
                            {
                                App.MainNavgation.RemovePage(App.MainNavgation.NavigationStack[i]);

                                ((TemplateImage)previousPage._viewModel.Template.SelectedObject).Photo = _viewModel.LastPhotoSelected.Photo;
                                previousPage._viewModel.Template.SelectedObject.UserModified = true;

                                Task saveProject = previousPage._viewModel.SaveProject();
                                Task pushNextPage = App.MainNavgation.PushAsync(new MultiSurfaceProductBuilder(previousPage._viewModel, previousPage._viewModel.Template));

                                // The save and the push run concurrently. The canvas is refreshed
                                // 250 ms after both finish.
                                await Task.WhenAll(saveProject, pushNextPage);

                                await Task.Delay(250);
                                previousPage._viewModel.RefreshCanvas();
                                break;

                            }
                            // Pages above the builder are removed one at a time as the loop moves
                            // down.
                            App.MainNavgation.RemovePage(App.MainNavgation.NavigationStack[i]);
                        }

                        break;
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                // Errors are sent to telemetry and not rethrown; finally still clears IsBusy and
                // hides the indicator.
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "ChoosePhotoPage::ChoosePhotoButton_Clicked", "Error" } });
            }
            finally
            {
                IsBusy = false;
                SetActivityIndicator(false);
            }
        }

        private string GetCopyrightStatement()
        {
            switch (App.TenantContext.Code)
            {
                case RetailerCode.Weldenia:
                    return AppResources.CopyrightStatementBody;

                case RetailerCode.Mirefen:
                    return AppResources.CopyrightStatementBodyCA;

            }

            return string.Empty;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width != _width || height != _height)
            {
                _width = width;
                _height = height;

                // Landscape gets 5 columns and portrait or square gets 3; for example, 800×400
                // gives 5.
                if (width > height)
                {
                    ImageListView.FlowColumnCount = 5;
                }
                else
                {
                    ImageListView.FlowColumnCount = 3;
                }
            }
        }

        private async void OnSelectAllTapped(object sender, EventArgs e)
        {
            SetActivityIndicator(true);

            try

            {
                IsEnabled = false;
                ImageListView.IsEnabled = false;

                // The button's current text decides the direction: "Select All" selects, and
                // anything else unselects.
                bool select = SelectAll.Text.Equals(AppResources.SelectAll);

                if (!select && _viewModel.PhotosForPrints)
                {
                    var remove = await ConfirmPhotoUnselect(AppResources.RemoveImagesFromCart);
                    // Cancel returns from inside try, so finally still re-enables the controls,
                    // but the badge update after finally is skipped.
                    if (!remove) return;
                }

                List<UIPhoto> photosToChange = new List<UIPhoto>();

                foreach (var uiPhoto in _viewModel.Photos)
                {
                    // Only photos whose state differs and which have positive size, width and
                    // height change. This is stricter than the tap handlers, which also accept a
                    // zero-size photo with a known source.
                    if (uiPhoto.IsSelected != select && uiPhoto.Photo.Size > 0 && uiPhoto.Photo.Width > 0 && uiPhoto.Photo.Height > 0)
                    {
                        photosToChange.Add(uiPhoto);
                        uiPhoto.IsSelected = select;
                    }
                }

                // The changed photos go to the view model as one batch, not photo by photo.
                await PhotosSelectedChanged(photosToChange, select);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "ChoosePhotoPage::OnSelectAllTapped", "Error" } });
            }
            finally
            {
                ImageListView.IsEnabled = true;
                IsEnabled = true;

                // Waits 250 ms after re-enabling the controls before hiding the indicator.
                await Task.Delay(250);
                SetActivityIndicator(false);
            }

            ContentPageHelper.UpdateToolBarBadge(this, CartToolbarItem);
            CartToolbarItem.Text = ContentPageHelper.CartAccessibility();
        }
        /// <summary>
        /// True hides the page content and shows the spinner layer on a gray background; false
        /// reverses all three.
        /// </summary>
        private void SetActivityIndicator(bool isBusy)
        {
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;

            if (isBusy)
            {
                BackgroundColor = Color.Gray;
            }
            else
            {
                BackgroundColor = Color.White;
            }

        }

        /// <summary>
        /// Single-photo path: updates the view model, then the cart badge and its accessibility
        /// text, then the label and Select All text.
        /// </summary>
        async Task PhotoSelectedChanged(UIPhoto uiPhoto)
        {
            await _viewModel.PhotoSelectedChanged(uiPhoto);
            ContentPageHelper.UpdateToolBarBadge(this, CartToolbarItem);
            CartToolbarItem.Text = ContentPageHelper.CartAccessibility();

            SetContinueState();
        }

        /// <summary>
        /// The batch path leaves the cart badge to its caller, OnSelectAllTapped.
        /// </summary>
        async Task PhotosSelectedChanged(List<UIPhoto> uiPhotos, bool isSelected)
        {
            await _viewModel.SetPhotosSelected(uiPhotos, isSelected);

            SetContinueState();
        }

        void SetContinueState()
        {
            SetSelectedText();
            SetSelectAllState();
        }

        void SetSelectAllState()
        {
            // Select All switches to "Unselect All" only when every photo is selected. With zero
            // photos, 0 equals 0 and it also reads "Unselect All".
            if (_viewModel.SelectedImages.Count == _viewModel.Photos.Count)
            {
                SelectAll.Text = AppResources.UnselectAll;
            }
            else
            {
                SelectAll.Text = AppResources.SelectAll;
            }
        }

        void SetSelectedText()
        {
            // Only product-edit and upload set the label; the other-photo and multi-surface
            // actions leave its text unchanged.
            switch (_choosePhotoAction)
            {
                case ChoosePhotoActions.ProductEdit:
                    if (App.IsWorkingProductType(ProductType.Print)) ImagesSelected.Text = _viewModel.SelectedImages.Count.ToString() + " " + AppResources.Selected;
                    else
                    {
                        ImagesSelected.Text = AppResources.SelectOnePhoto;
                    }
                    break;
                case ChoosePhotoActions.UploadToPhotoCenter:
                    ImagesSelected.Text = _viewModel.SelectedImages.Count.ToString() + " " + AppResources.Selected;
                    break;
            }
        }

        /// <summary>
        /// Returns true when the user picks OK and false on Cancel.
        /// </summary>
        private async Task<bool> ConfirmPhotoUnselect(string messageBody)
        {
            return await DisplayAlert(AppResources.WishToContinue, messageBody, AppResources.OK, AppResources.Cancel);
        }
        private EnlargedImageViewPage InitializeEnlargePhotoPage(ChoosePhotoPageViewModel vm)
        {
            return new EnlargedImageViewPage(vm);
        }
    }
}
