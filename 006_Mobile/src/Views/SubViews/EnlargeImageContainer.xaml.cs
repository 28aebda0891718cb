/*
 * Shows one photo enlarged inside a pinch-and-pan container and lets the user toggle whether it is
 * selected. When the binding context becomes a UIPhoto, the view turns on a spinner and picks an
 * image source. It reuses the photo's existing non-stream source or builds a new one: a downscaled
 * JPEG for large on-device files, the file itself for smaller ones, or a remote URL. Once the
 * source is ready it is assigned and the spinner hidden on the main thread. Taps go through
 * confirmation dialogs before the selection change is reported to the shared
 * ChoosePhotoPageViewModel.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.TemplateRender;
using Mobile.Containers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using Bradetec.Libraries.Telemetry.Interfaces;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnlargeImageContainer : ContentView
    {
        private static FileImageSource selectedImage = "icon_checkbox_selected.xml";
        private static FileImageSource unselectedImage = "icon_checkbox_unselected.xml";

        readonly private ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        private ActivityIndicator Indicator;
        readonly private TemplateColor _canvasBack = new TemplateColor(238, 238, 238);

        private ChoosePhotoPageViewModel _viewModel;
        /// <summary>
        /// Null until the first UIPhoto binding context arrives, yet OnImageTapped dereferences it
        /// without a check.
        /// </summary>
        public UIPhoto Photo;

        public EnlargeImageContainer(ChoosePhotoPageViewModel viewModel)
        {
            InitializeComponent();

            Indicator = new ActivityIndicator();
            setUpIndicator();

            _viewModel = viewModel;
            // Forwards swipe-state changes from the pinch container to the view model.
            PinchContainer.ChangeSwipingState = new PinchAndPanContainer.ChangeSwipingStateEvent(_viewModel.SetSwipingState);

            // Right and Bottom of this unit rectangle are both 1, so the selection marker gets X =
            // 1, Y = 1 and a size of 0.1 by 0.1.
            var safeArea = new TemplateRect(0f, 0f, 1f, 1f);

            var absoluteLayoutBounds = AbsoluteLayout.GetLayoutBounds(ImageSelection);
            absoluteLayoutBounds.Width = 0.1;
            absoluteLayoutBounds.Height = 0.1;
            absoluteLayoutBounds.X = safeArea.Right;
            absoluteLayoutBounds.Y = safeArea.Bottom;
            AbsoluteLayout.SetLayoutBounds(ImageSelection, absoluteLayoutBounds);
        }

        protected override async void OnBindingContextChanged()
        {
            Device.BeginInvokeOnMainThread(() => {
                SetSpinners(true);
            });

            base.OnBindingContextChanged();
            
            // Safe to call again after the constructor because setUpIndicator only adds the
            // indicator when it is not already a child.
            setUpIndicator();

            if (BindingContext is UIPhoto)
            {
                var photo = BindingContext as UIPhoto;
                Photo = photo;

                // Rotation is applied only to on-device photos that are not square; square ones
                // keep the container's current rotation.
                if(Photo.Photo.IsOnDevice() &&
                   Photo.Photo.Width != Photo.Photo.Height)
                {
                    PinchContainer.Rotation = photo.Photo.Orientation;
                }

                // A stream source is never reused. Stream sources, including the downscaled JPEG
                // built below, are rendered again instead.
                if (Photo.Source != null &&
                    !(Photo.Source is StreamImageSource)) 
                {
                    currentimage.Source = Photo.Source;
                }
                else
                {
                    currentimage.Source = null;
                    await RenderNewPhoto(Photo);
                }

            }

            // Runs after any rendering has finished. It reads Photo.Source because RenderNewPhoto
            // stores its result there rather than on currentimage. If the context was not a
            // UIPhoto, the previous Photo or null is used.
            Device.BeginInvokeOnMainThread(() => {
                currentimage.Source = Photo?.Source;
                SetSpinners(false);
            });
        }

        /// <summary>
        /// Chooses between three sources: a re-encoded downscaled copy for on-device images over
        /// 4000 pixels on a side, the file path for smaller on-device images, and ScreenSizeUrl for
        /// everything else.
        /// </summary>
        private async Task RenderNewPhoto(UIPhoto photo)
        {
            if (photo.Photo.IsOnDevice())
            {
                if (photo.Photo.Width > 4000 || photo.Photo.Height > 4000)
                {
                    await Task.Run(() =>
                    {
                        SKFileStream fs = new SKFileStream(photo.Photo.Path);
                        SKCodec sKCodec = SKCodec.Create(fs);

                        SKImageInfo originalInfo = sKCodec.Info;

                        // For a 6000 by 4000 file the scale is 3000 / 6000 = 0.5, so the codec
                        // reports the dimensions it can decode at that scale, about 3000 by 2000.
                        SKSizeI scaledSize = sKCodec.GetScaledDimensions(3000f / Math.Max(originalInfo.Width, originalInfo.Height));
                        SKImageInfo scaledInfo = new SKImageInfo(scaledSize.Width, scaledSize.Height);

                        var resizedimage = SKBitmap.Decode(sKCodec, scaledInfo);

                        var streamPixmap = new SKDynamicMemoryWStream();
                        SKPixmap.Encode(streamPixmap, resizedimage, SKEncodedImageFormat.Jpeg, 90);
                        var jpegBytes = streamPixmap.DetachAsData().ToArray();
                        
                        // The factory builds a fresh MemoryStream over the same bytes on each
                        // call, so every load reads the full JPEG from its start.
                        Photo.Source = ImageSource.FromStream(() => {
                            var stream = new MemoryStream(jpegBytes) { 
                                Position = 0
                            };
                            return stream;
                        });

                        // The bitmap can be released here because the JPEG bytes now live in the
                        // byte array.
                        resizedimage.Dispose();
                    });
                }
                else
                {
                    Photo.Source = ImageSource.FromFile(photo.Photo.Path);
                }
            }
            else
            {
                Photo.Source = ImageSource.FromUri(new Uri(photo.Photo.ScreenSizeUrl));
            }
        }

        async private void OnImageTapped(object sender, EventArgs e)
        {
            // Taps do nothing unless the photo has a known repository source or a positive size,
            // and positive width and height.
            if ((Photo.Photo.RepositorySource != RepositorySource.Unknown ||
                Photo.Photo.Size > 0) &&
                Photo.Photo.Width > 0 &&
                Photo.Photo.Height > 0)
            {
                ImageSelection.SetValue(AutomationProperties.NameProperty, AppResources.VoiceoverImageSelected);

                // The low-resolution warning appears only when selecting. Answering No returns
                // before IsSelected changes.
                if (!Photo.IsResolutionOkay &&
                    !Photo.IsSelected)
                {
                    var answer = await _viewModel.DisplayAlert(AppResources.LowResolutionWarningMultiProduct, AppResources.Yes, AppResources.No);
                    if (!answer)
                    {
                        return;
                    }
                }

                // The flag is flipped first. In prints mode a deselection must be confirmed, and
                // cancelling restores it to true.
                Photo.IsSelected = !Photo.IsSelected;
                if (_viewModel.PhotosForPrints && 
                    !Photo.IsSelected)
                {
                    var remove = await _viewModel.DisplayAlert(AppResources.RemoveImageFromCart, AppResources.OK, AppResources.Cancel);
                    if (!remove)
                    {
                        Photo.IsSelected = true;
                        return;
                    }
                }

                // Reached only when the toggle stands, so the view model sees the final state.
                await _viewModel.PhotoSelectedChanged(Photo);
            }
        }

        async private void OnImagePanned(object sender, PanUpdatedEventArgs e)
        {
            PinchContainer.OnPanUpdated(sender, e);
        }

        private void setUpIndicator()
        {
            // Binds the spinner's running state to the "IsLoadingProperty" path on currentimage.
            Indicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoadingProperty");
            Indicator.BindingContext = currentimage;

            Indicator.Color = Color.Black;
            Indicator.Opacity = 0.3;

            AbsoluteLayout.SetLayoutFlags(Indicator, AbsoluteLayoutFlags.PositionProportional );
            AbsoluteLayout.SetLayoutBounds(Indicator, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            if (!MainContainer.Children.Contains(Indicator))
            {
                MainContainer.Children.Add(Indicator);
            }
        }

        /// <summary>
        /// Controls both running and visibility, so a stopped spinner also takes no visible space.
        /// OnBindingContextChanged calls it on the main thread.
        /// </summary>
        public void SetSpinners(bool turnOnSpinner)
        {
            Indicator.IsRunning = turnOnSpinner;
            Indicator.IsVisible = turnOnSpinner;
        }
    }
}
