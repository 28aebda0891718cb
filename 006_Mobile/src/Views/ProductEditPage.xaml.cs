/*
 * Lets the user place and crop a photo inside a product template drawn on a SkiaSharp canvas,
 * change the product's size, orientation and wrap, and step through guided tooltips over the
 * page's controls. Each constructor builds the view model and then calls Initialize, which sets
 * the title, hides controls that do not apply to the product type, records the visible control
 * stacks as tooltip steps, and may open the guided-navigation intro. OnAppearing loads the
 * full-size image; each paint then renders the template, checks the photo's resolution and records
 * the drawn rectangle that OnTouch uses to turn drags and pinches into crop moves and zooms. The
 * view model's UseTemplate and App.WorkingProduct are shared by all handlers. While a popup is
 * open, _layoutDisabled and SetLayoutActive block the layout and the back button until the popup's
 * own handler turns them back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Forms9Patch;
using Bradetec.Libraries.Common;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Extensions;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Controls;
using Bradetec.Libraries.TemplateRender;
using ViewModel = Mobile.Helpers.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using Label = Xamarin.Forms.Label;
using SkiaSharp.Views.Forms;
using Mobile.ViewModels;
using Xamarin.Forms;
using System.Diagnostics.Tracing;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductEditPage : BasePage
    {
        /// <summary>
        /// Both services are resolved from the app container once, when the page is constructed,
        /// and kept for the page's lifetime.
        /// </summary>
        readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        readonly ICartService _cartService = App.Container.GetInstance<ICartService>();


        // Accessability ToolTip Vaiables
        private List<View> _elements { get; set; } = new List<View>();
        /// <summary>
        /// Parallel to _elements: entry i is the tooltip text for control stack i. GetProductType
        /// fills both lists together, so their counts always match.
        /// </summary>
        private List<string> _message { get; set; } = new List<string>();
        /// <summary>
        /// Resolution warning bubble built by CreateResolutionTooltip and hidden again by
        /// resolution_Clicked.
        /// </summary>
        private BubblePopup _warningPopup;
        /// <summary>
        /// Bounds of the most recent tooltip target, captured in SetupToolTip before that target is
        /// re-laid out; NextTooltipElement lays the current element back out at these bounds.
        /// </summary>
        private Rectangle _targetLayout;
        /// <summary>
        /// Set once a tooltip sequence has started, so StartToolTips cannot start a second
        /// overlapping sequence. Tooltip_FinishAction clears it.
        /// </summary>
        private bool InfoIconTapped = false;
        /// <summary>
        /// The tooltip step currently on screen; Btn_Clicked hides it before advancing.
        /// </summary>
        private BubblePopup _tooltip;
        /// <summary>
        /// The guided-navigation intro popup, kept so the back button can cancel it.
        /// </summary>
        private ModalPopup _modalPopup;

        /// <summary>
        /// Recomputed on every paint from the photo's pixel size and the product's minimum DPI.
        /// </summary>
        private bool ResolutionOk { get; set; }
        /// <summary>
        /// Index into _elements of the current tooltip step. After the final info step it equals
        /// _elements.Count, which NextTooltipElement treats as "finish".
        /// </summary>
        int _currentPosition = 0;


        // Product Editing Members
        readonly Dictionary<long, SKPoint> _lastLoc = new Dictionary<long, SKPoint>();
        /// <summary>
        /// Keyed by touch id, like _lastLoc. Holds Environment.TickCount in milliseconds at press
        /// time, so a single-finger drag only moves the crop once 150 ms have passed since the
        /// press.
        /// </summary>
        readonly Dictionary<long, int> _lastTickCount = new Dictionary<long, int>();
        /// <summary>
        /// Squared distance between the two touches at the previous two-finger move. Zero means
        /// there is no baseline yet. Each press resets it, so the first move after a press only
        /// records a distance.
        /// </summary>
        float _lastPinchDistance = 0;

        /// <summary>
        /// Created in the constructor and also used as the page's BindingContext.
        /// </summary>
        readonly ProductEditPageViewModel _viewModel = null;

        /// <summary>
        /// Static, so the value is shared by every instance of the page and outlives it. Only the
        /// MobilePrint constructor assigns it, and the parameterless constructor leaves it as it
        /// was. ReplacePhoto_Tapped does nothing while it is null.
        /// </summary>
        public static MobilePrint _currentMPrint { get; set; }  // Current print to Edit

        /// <summary>
        /// Light gray used to clear the canvas before every paint.
        /// </summary>
        readonly TemplateColor _canvasBack = new TemplateColor(238, 238, 238);

        /// <summary>
        /// Rectangle the template was last drawn into, in the canvas's device coordinates. OnTouch
        /// subtracts its location to get template-relative touch points and divides drag distances
        /// by its size.
        /// </summary>
        SKRect _rectBounds;
        /// <summary>
        /// Non-null only while the change-size popup is open. DisposeChangeSizeDialog clears it.
        /// </summary>
        ChangeSizeView _changeSizeView = null;
        /// <summary>
        /// True while a popup has the layout disabled. OnBackButtonPressed then consumes the back
        /// press instead of leaving the page.
        /// </summary>
        bool _layoutDisabled = false;
        private Xamarin.Forms.ImageButton _resolutionWarningButton;
        private View _highlightedObject;
        /// <summary>
        /// Last size seen by OnSizeAllocated, together with width below, so repeated allocations of
        /// the same size do not rebuild the layout.
        /// </summary>
        private double height;
        private double width;
        /// <summary>
        /// Makes sure the resolution tooltip opens at most once per page instance, even though the
        /// check runs on every paint.
        /// </summary>
        bool _resolutionNotChecked = true;

        /// <summary>
        /// Used when no existing print is being edited. Setting PrintUnderEdit to null means
        /// ChangeSizeHandler has no print to update.
        /// </summary>
        public ProductEditPage()
        {
            InitializeComponent();
            _viewModel = new ProductEditPageViewModel(Navigation);
			_viewModel.PrintUnderEdit = null;
            BindingContext = _viewModel;

            // Must come after InitializeComponent and the BindingContext assignment, because
            // Initialize reads both the XAML controls and _viewModel.
            this.Initialize();
            // Title.FontSize
            if (Device.GetNamedSize(NamedSize.Default, typeof(Label)) != Title.FontSize)
            {
                // The title is multiplied by its own ratio to the default label size, so a title
                // larger than the default grows further. Example: default 14 and title 21 give
                // scale 1.5, and the title becomes 31.5.
                var scale = Title.FontSize / Device.GetNamedSize(NamedSize.Default, typeof(Label));
                Title.FontSize = scale * Title.FontSize;
            }

            // The header's warning button is kept as the anchor for the resolution tooltip. The
            // header is also given the page's absolute layout as its parent.
            _resolutionWarningButton = HeaderStack.WarningMessage;
            HeaderStack.SetParentView(ProductEditAbsLayout);
        }

        /// <summary>
        /// Used to edit an existing print. The add button is relabeled Save both as visible text
        /// and as accessibility help text.
        /// </summary>
        public ProductEditPage(MobilePrint mPrint)
        {
            InitializeComponent();
            _viewModel = new ProductEditPageViewModel(Navigation, mPrint);
            BindingContext = _viewModel;

            _currentMPrint = mPrint;
            AddToCartBtn.Text = Localization.Resx.AppResources.Save;
			AddToCartBtn.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.Save);

            // For print-type products the header shows the product name with its total price and
            // the photo's display name, and the controls switch to print cropping.
            if (mPrint.IsProductTypePrint())
            {
                var price = mPrint.PhotoProductStr + ": " + MobileCart.GetTotalPriceString(mPrint);
                HeaderStack.SetProductTitle(price);
                HeaderStack.SetProductOption(mPrint.FirstPhoto.DisplayName);
                ProductControls.SetupForPrintCropping();
            }

            // Runs after the header is filled in. SetupTitle inside Initialize can then overwrite
            // the header title and option for types it handles.
            this.Initialize();

            _resolutionWarningButton = HeaderStack.WarningMessage;
            HeaderStack.SetParentView(ProductEditAbsLayout);
        }

        /// <summary>
        /// The order matters. GetProductType must hide controls before it collects the visible ones
        /// as tooltip steps, and CheckGuidedNavInitiation comes last because the intro it may open
        /// leads into those steps.
        /// </summary>
        void Initialize()
        {
            ViewModel.SetupCartIcon(this, CartToolbarItem);

            if (_viewModel.IsEditing)
            {
                AddToCartBtn.Text = Localization.Resx.AppResources.Save;
            }

            SetupTitle();
            GetProductType();
            CheckGuidedNavInitiation();
        }

        /// <summary>
        /// Disposes the first placeholder's current image and then loads the photo at full size. If
        /// the photo is not on the device and there is no internet access, an alert is shown and
        /// the method returns after the disposal without loading anything. A load failure is sent
        /// to telemetry with the photo path, or "NULL" when there is no photo, and the canvas is
        /// redrawn either way.
        /// </summary>
        async Task InitializeScreenSizeImage()
        {
            var ti = _viewModel.UseTemplate.GetFirstImagePlaceholder();
            ti.DisposeImage();
            if(!_viewModel.UsePhoto.IsOnDevice())
            {
                if(Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
					await DisplayAlert (Localization.Resx.AppResources.NoNetworkTitle, Localization.Resx.AppResources.NoNetworkMessage, Localization.Resx.AppResources.OK);
					return;
                }
            }
            try
            {
                await ti.LoadPhoto(MediaSize.Full);
            }
            catch (Exception e)
            {
                var photoPath = ti.Photo == null ? "NULL" : ti.Photo.Path;
                await _telemetryService.TrackError(e, new Dictionary<string, string>{{"Error","ProductEditPage::InitializeScreenSizeImage '" + photoPath + "'"}});
            }
            canvasView.InvalidateSurface();
        }

		/// <summary>
		/// The full-size image is awaited before the toolbar is updated and the base handler runs.
		/// OnPainting only draws the photo once the placeholder has an image.
		/// </summary>
		protected override async void OnAppearing()
		{
            SetActivityIndicator(false);

            await InitializeScreenSizeImage();

            Mobile.Helpers.ContentPageHelper.UpdateToolBar(this, CartToolbarItem);

            ProductHeaderView headerView = new ProductHeaderView();
            headerView.WarningMessage.IsEnabled = true;

            base.OnAppearing();
        }

        protected override async void OnDisappearing()
        {
            // Also called when send to CartStack
            base.OnDisappearing();
            
            // Discard is set by the back button, which drops the edits. Any other way of leaving,
            // including going to the cart, saves the template.
            if (_viewModel.Discard)
            {
                await _viewModel.DiscardChanges();
            }
            else
            {
                await MobilePrint.SaveTemplate(_viewModel.UseTemplate, true);
            }
        }

        /// <summary>
        /// Acts only when the size actually changes. In landscape (width greater than height) the
        /// canvas and the controls are fixed at 333 wide, the controls stack vertically, and the
        /// header's content moves into Controls while HeaderStack is hidden. In portrait the header
        /// content moves back and the canvas gets the remaining height.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            int landscapeWidth = 333; 
            View headerStackContent = HeaderStack.Content;
            if (width != this.width || height != this.height)
            {
                this.width = width;
                this.height = height;
                if (width > height)
                {
                    canvasView.WidthRequest = landscapeWidth;
                    canvasView.HorizontalOptions = LayoutOptions.StartAndExpand;
                    ProductControls.WidthRequest = landscapeWidth;
                    ProductControls.HorizontalOptions = LayoutOptions.FillAndExpand;
                    Controls.Orientation = StackOrientation.Vertical;
                    ProductControls.VerticalOptions = LayoutOptions.EndAndExpand;
                    HeaderStack.IsVisible = false;
                    Controls.Children.Add(headerStackContent);
                }
                else
                {
                    canvasView.HorizontalOptions = LayoutOptions.FillAndExpand;
                    // The portrait canvas height is the layout height minus the button, the
                    // controls, the header and a 50 margin. Example: layout 800, button 50,
                    // controls 100, header 80 gives 800 − 280 = 520.
                    var adjustedHeight = AddToCartBtn.Height + Controls.Height + HeaderStack.Height + 50;
                    canvasView.HeightRequest = ProductEditAbsLayout.Height - adjustedHeight;
                    Controls.Children.Remove(headerStackContent);
                    HeaderStack.IsVisible = true;
              
                }
                
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press while a popup has the layout disabled.
            if (_layoutDisabled)
                return true;

            // Closes the guided intro if it is open and resets the tooltip sequence. Discard is
            // then set so OnDisappearing throws the edits away instead of saving them.
            _modalPopup?.CancelAsync();
            Tooltip_FinishAction();

            _viewModel.Discard = true;
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Only acts when a print is being edited, and marks the view model as editing first. With
        /// more than two pages on the stack it looks at the page under this one: from the cart
        /// landing page it pushes the image source page, from the choose-photo page it pops back to
        /// it, and for any other page it does not navigate. With two or fewer pages it pushes the
        /// image source page.
        /// </summary>
        public void ReplacePhoto_Tapped(object sender, EventArgs e)
        {
            if (_currentMPrint != null)
            {
                _viewModel.IsEditing = true;

                int count = App.MainNavgation.NavigationStack.Count;
                if (count > 2)
                {
                    var lastPage = App.MainNavgation.NavigationStack[count-2];
                    if (lastPage.GetType().Equals(typeof(CartLandingPage)))
                    {
                        App.MainNavgation.PushAsyncSingle (new ImageSourcePage (ChoosePhotoActions.ChooseOtherPhoto), false);
                    }
                    else if (lastPage.GetType().Equals(typeof(ChoosePhotoPage)))
                    {
                        App.MainNavgation.PopAsync ();
                    }
                } 
                else
                {
                    App.MainNavgation.PushAsyncSingle (new ImageSourcePage (ChoosePhotoActions.ChooseOtherPhoto), false);
                }

                _telemetryService.TrackEvent("ProductEditor", new Dictionary<string, string> { {"Method","ReplacePhoto_Tapped"}, {"Sku",App.WorkingProduct.Sku??""}, { "ClientId",             $"{App.InstallId}" } });
            }
        }

        /// <summary>
        /// Opens a size picker for the working product in a bubble anchored to the tapped view.
        /// When opened from the mug color tooltip, the view and the bubble use the smaller heights
        /// 161 and 225 instead of the default view height and 420. The layout is disabled and the
        /// tapped view is highlighted until the dialog completes or is cancelled.
        /// </summary>
        public void AddSize_Tapped(object sender, EventArgs e)
        {
            var senderView = sender as View;
            var prods = new List<Product>();
            prods.Add(App.WorkingProduct);
            _changeSizeView = new ChangeSizeView();
            _changeSizeView.HeightRequest = senderView.AutomationId.Equals("MugColorToolTipMessage") ? 161 : _changeSizeView.HeightRequest;
            ViewModel.LoadSize(_changeSizeView, App.WorkingProduct.Type, prods, false);
            var bubbleChangeSize = new JALVIBEXBubblePopup(senderView)
            {
                IsVisible = true,
                PointerDirection = Forms9Patch.PointerDirection.Down,
                Content = _changeSizeView,
                WidthRequest = 350,
                HeightRequest = senderView.AutomationId.Equals("MugColorToolTipMessage") ? 225 : 420,
                OutlineRadius = 3,
                OutlineColor = Color.FromHex("D9D9D9"),
                OutlineWidth = 1,
                HasShadow = true, 
                PointerCornerRadius = 3,
                PointerLength = 8,
                Margin = new Thickness(12, 0, 12, 0),
                CancelOnPageOverlayTouch = false,
                PageOverlayColor = Color.Transparent
            };

            // The owner link lets DisposeChangeSizeDialog find the bubble and unsubscribe from its
            // Cancelled event.
            _changeSizeView.owner = bubbleChangeSize;
            _changeSizeView.OnChangeSizeComplete += ChangeSizeHandler;
            bubbleChangeSize.Cancelled += ChangeSizeCancelled;
            SetLayoutActive(false);
            bubbleChangeSize.IsVisible = true;
            HighLightController(senderView);
        }

        /// <summary>
        /// Both handlers are unsubscribed at once. Hiding the view, clearing the fields and
        /// re-enabling the layout are queued to the main thread, so the field stays non-null until
        /// that queued work runs.
        /// </summary>
        void DisposeChangeSizeDialog()
        {
            if (_changeSizeView != null) 
            {
                _changeSizeView.owner.Cancelled -= ChangeSizeCancelled;
                _changeSizeView.OnChangeSizeComplete -= ChangeSizeHandler;
                Device.BeginInvokeOnMainThread(() =>
                {
                    _changeSizeView.IsVisible = false;
                    _changeSizeView.owner = null;
                    _changeSizeView = null;
                    SetLayoutActive(true);
                });
            }
        }

        /// <summary>
        /// When WasCompleted is set, disposal is left to the finally block of ChangeSizeHandler. In
        /// every case the highlight is cleared.
        /// </summary>
        async void ChangeSizeCancelled(object sender, EventArgs e)
        {
            if (!_changeSizeView.WasCompleted)
                DisposeChangeSizeDialog();
            HighlightController(false);
        }

        /// <summary>
        /// Takes the first selected product as the new working product and rebuilds the template
        /// for it from the same photo. The photo, crop zoom, crop center and wrap are carried over
        /// from the old template. The rebuilt template replaces UseTemplate and is marked dirty;
        /// when a print is under edit, its product and first template are replaced too. The finally
        /// block always closes the dialog and clears the highlight, even with no selection or an
        /// exception.
        /// </summary>
        async Task ChangeSizeHandler(object sender, EventArgs e)
        {
            try
            {
                var originalSku = App.WorkingProduct.Sku;
                var view = sender as ChangeSizeView;
                var selections = view.SelectedProducts;
                var ps = selections.FirstOrDefault(v => v.isSelected);
                if (ps != null)
                {
                    // The working product is switched before the placeholder check, so it changes
                    // even if the template has no image placeholder.
                    App.WorkingProduct = ps.product;
                    var ti = _viewModel.UseTemplate.GetFirstImagePlaceholder();
                    if (ti != null)
                    {
                        var crop = ti.ImageCrop;    // Save crop before SetupTemplate destroys it.

                        var mp = await ViewModel.SetupTemplate(ti.Photo, ps.product, false, true, _viewModel.UseTemplate);
                        mp.Template.GetFirstImagePlaceholder().UpdateImage(ti.GetImage());
                        mp.Template.GetFirstImagePlaceholder().ImageCrop.Zoom = crop.Zoom;
                        mp.Template.GetFirstImagePlaceholder().ImageCrop.Center = crop.Center;
                        mp.Template.GetFirstImagePlaceholder().ImageCrop.FixCrop();
                        mp.Template.ChangeWrap(_viewModel.UseTemplate.CurrentWrap);

                        _viewModel.UseTemplate = mp.Template;
                        // Marked dirty so the replaced template counts as changed when it is saved
                        // or discarded later.
                        _viewModel.UseTemplate.SetDirty();

                        if (_viewModel.PrintUnderEdit != null)
                        {
                            _viewModel.PrintUnderEdit.Product = App.WorkingProduct;
                            _viewModel.PrintUnderEdit.InitializeProductValues();
                            _viewModel.PrintUnderEdit.Templates[0] = _viewModel.UseTemplate;
                        }

                        // Redrawn and retitled so the canvas and header show the new size and
                        // price.
                        canvasView.InvalidateSurface();
                        SetupTitle();

                        _telemetryService.TrackEvent("ProductEditor", new Dictionary<string, string> { {"Method","ChangeSizeHandler"}, {"From",originalSku??""}, {"To",ps.product.Sku??""}, { "ClientId",                 $"{App.InstallId}" } });
                    }
                }
            }
            finally
            {
                DisposeChangeSizeDialog ();
                HighlightController(false);
            }
        }
        /// <summary>
        /// Starts with the title localized for the product type. For types other than print and mug
        /// that have a SKU, the header shows description, price and current wrap. Prints replace
        /// the title with the crop title. Mugs show title and price with the localized short
        /// description.
        /// </summary>
        void SetupTitle()
        {
            Title.Text = App.WorkingProduct.Type.GetLocalization("Title", App.CultureInfo.Name);
            if (!string.IsNullOrWhiteSpace(App.WorkingProduct.Sku) &&
                !App.IsWorkingProductType(ProductType.Print) &&
                !App.IsWorkingProductType(ProductType.Mug))
            {
                HeaderStack.SetProductTitle(App.WorkingProduct.GetDescription("Description", App.CultureInfo.Name) + ": " + App.WorkingProduct.GetPriceString(App.CultureInfo));
                
                var selectedWrap = _viewModel.UseTemplate.CurrentWrap;
                HeaderStack.SetProductOption(selectedWrap);
            }

            if(App.IsWorkingProductType(ProductType.Print))
            {
                Title.Text = Localization.Resx.AppResources.PrintCrop;
            }
            if(App.IsWorkingProductType(ProductType.Mug))
            {
                var description = App.WorkingProduct.GetDescription("ShortDescription", App.CultureInfo.Name);
 

                HeaderStack.SetProductTitle(Title.Text + ": " + App.WorkingProduct.GetPriceString(App.CultureInfo));
                HeaderStack.SetProductOption(description);

                // The color button is driven by the English short description, not the current
                // culture's one.
                var defaultDescription = App.WorkingProduct.GetDescription("ShortDescription", "en");

                HeaderStack.ChangeColorButton(defaultDescription);
            }
        }
        /// <summary>
        /// Clears to the background color and, when the template has an image, draws it into the
        /// largest rectangle of the template's aspect inside the canvas, inset by 20 on every side.
        /// Example: a 400 × 600 clip becomes 360 × 560 before aspect adjustment. The rectangle is
        /// saved for touch mapping, the template is rendered at that resolution, and the photo's
        /// resolution is checked against the product's minimum DPI. Errors go to telemetry.
        /// </summary>
        async void OnPainting (object sender, SKPaintSurfaceEventArgs e)
        {
            try
            {
                var surface = e.Surface;
                var canvas = surface.Canvas;

                canvas.Clear((SKColor)_canvasBack);
                if (_viewModel.UseTemplate != null && _viewModel.UseTemplate.GetFirstImagePlaceholder().GetImage() != null)
                {
                    var rectBounds = (SKRect)canvas.DeviceClipBounds;
                    rectBounds = SKRect.Inflate(rectBounds, -20, -20);
                    rectBounds = (SKRect)TemplateHelper.AdjustRectForAspect((TemplateRect)rectBounds, _viewModel.UseTemplate);
                    _rectBounds = rectBounds;

                    // The template renders at the on-screen rectangle's resolution before the
                    // resolution check and the draw.
                    _viewModel.UseTemplate.SetDeviceRes((TemplateRect)rectBounds, false);
                    _viewModel.UseTemplate.Render(true, false);

                    var resWidth = _viewModel.UsePhoto.GetWidth();
                    var resHeight = _viewModel.UsePhoto.GetHeight();
                    var res = new TemplateSize (resWidth, resHeight);

                    var minDpi = App.WorkingProduct.GetMinimumDpi();

                    ResolutionOk = _viewModel.UseTemplate.GetFirstImagePlaceholder().IsResolutionOK(res, minDpi);
                    // The header warning follows every paint's result, while the tooltip below
                    // appears only the first time the resolution is not acceptable.
                    HeaderStack.SetResolutionWarningVisible(!ResolutionOk);
                    if (!ResolutionOk && _resolutionNotChecked)
                    {
                        CreateResolutionTooltip();
                         _resolutionNotChecked = false;
                    }

                    // Draws only the template's show rectangle from its rendered image, scaled
                    // into the on-screen rectangle.
                    if(_viewModel.UseTemplate.Image != null)
                        canvas.DrawBitmap(_viewModel.UseTemplate.Image, (SKRect)_viewModel.UseTemplate.GetShowRect(), rectBounds);
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "ProductEditPage::OnPainting" }, { "ClientId", $"{App.InstallId}" } });
            }
        }

        /// <summary>
        /// Builds a bubble pointing right at the header warning button, with the warning text and a
        /// Done button. The page is dimmed and the warning button whitened so it stands out, and
        /// the layout is disabled until resolution_Clicked undoes all of this.
        /// </summary>
        void CreateResolutionTooltip()
        {
            var button = new Forms9Patch.Button
            {
                Padding = 10,
                Text = Localization.Resx.AppResources.TooltipDoneCommand,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 13,
                FontFamily = "Roboto",
                WidthRequest = 40,
                AutomationId = Localization.Resx.AppResources.TooltipDoneCommand
            };
            button.Clicked += resolution_Clicked;
            
            var message = new Forms9Patch.Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Text = Localization.Resx.AppResources.ResolutionWarningMessage,
                FontSize = 16.5,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#5F5F5F"),
                WidthRequest = 230,
                AutoFit = AutoFit.Width
            };
            
            var middleBorder = new BoxView
            {
                Color = Color.FromHex("#5F5F5F"),
                HeightRequest = 41,
                WidthRequest = 1,
                Margin = new Thickness(0, 0, 0, 0)
            };
            
            var tooltip = new BubblePopup(_resolutionWarningButton)
            {
                IsVisible = true,
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                PointerDirection = Forms9Patch.PointerDirection.Right,
                PageOverlayColor = Color.Transparent,
                CancelOnPageOverlayTouch = false,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        message,
                        middleBorder,
                        button
                    }
                }
            };
            tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            // Screen readers get the message and the button text joined by a dash.
            tooltip.SetValue(AutomationProperties.HelpTextProperty, message.Text + "-" + button.Text);

            this.BackgroundColor = Color.FromRgba(.75, .75, .75, .9);
            _resolutionWarningButton.Layout(new Rectangle(_resolutionWarningButton.X, _resolutionWarningButton.Y, _resolutionWarningButton.Width, _resolutionWarningButton.Height));
            _resolutionWarningButton.BackgroundColor = Color.White;
            _resolutionWarningButton.Opacity = 1;
            if (!_layoutDisabled)
                SetLayoutActive(false);
            _warningPopup = tooltip;
            _warningPopup.IsVisible = true;
        }

        /// <summary>
        /// Each touch is tracked by id. A press records position and time, selects the object under
        /// the point relative to the drawn rectangle, and resets the pinch baseline. With one
        /// touch, a move drags the selected image's crop. With two, the change in squared distance
        /// between the touches scales its zoom. Release and cancel drop the touch's entries, and
        /// every event redraws the canvas.
        /// </summary>
        void OnTouch (object sender, SKTouchEventArgs e)
        {
            switch (e.ActionType)
            {
            case SKTouchAction.Pressed:
                _lastLoc [e.Id] = e.Location;
                _lastTickCount [e.Id] = Environment.TickCount;

                SKPoint touchPoint = e.Location - _rectBounds.Location;

                if (_viewModel.UseTemplate != null) _viewModel.UseTemplate.SelectObject((TemplatePoint)touchPoint, true);

                _lastPinchDistance = 0;
                e.Handled = true;
                break;

            case SKTouchAction.Moved:
                if (e.InContact)
                {
                    // Moves in the first 150 ms after a press do not drag. Their location is still
                    // stored below, so that motion is dropped rather than applied later.
                    if (_lastLoc.Count () == 1)
                    {
                        int pressTickCount = _lastTickCount [e.Id];
                        if ((Environment.TickCount - pressTickCount) > 150 /* Move is a bit slower */)
                        {
                            var bounds = _rectBounds;
                            var location = e.Location;
                            var lastLoc = _lastLoc [e.Id];
                            SKPoint dragDelta = lastLoc - location;
                            // Dragging is mapped into units of 1/10000 of the drawn rectangle, so
                            // the crop moves the same relative amount at any screen size. The drag
                            // delta is last minus current, so dragging right gives a negative X.
                            // Example: a 50 px drag right on a 500 px wide rectangle gives X =
                            // -1000.
                            var dp = new TemplateSize (dragDelta.X / bounds.Width * 10000,
									dragDelta.Y / (bounds.Height) * 10000);
                            if(_viewModel.UseTemplate!=null && _viewModel.UseTemplate.SelectedObject != null)
                                if (_viewModel.UseTemplate.SelectedObject.Type == ObjectType.TOT_IMAGE)
                                    ((TemplateImage)_viewModel.UseTemplate.SelectedObject).MoveCrop(dp);
                        }
                    }
                    else if (_lastLoc.Count == 2)
                    {
                        // Only the first two tracked touches are used; a third or later touch is
                        // not handled by either branch.
                        var firstTouchId = _lastLoc.Keys.ElementAt(0);
                        var secondTouchId = _lastLoc.Keys.ElementAt(1);
                        var pinch = _lastLoc[firstTouchId] - _lastLoc [secondTouchId];
                        // Squared distance, so the zoom factor is the square of the ratio of
                        // finger spread. Example: going from 100 to 110 apart gives 12100 / 10000
                        // = 1.21.
                        var pinchDistance = (float)(pinch.X * pinch.X + pinch.Y * pinch.Y);
                        if (_lastPinchDistance != 0)
                        {
                            var zoomMotion = pinchDistance / _lastPinchDistance;
                            if (_viewModel.UseTemplate.SelectedObject != null)
                            {
                                if (_viewModel.UseTemplate.SelectedObject.Type == ObjectType.TOT_IMAGE)
                                    ((TemplateImage)_viewModel.UseTemplate.SelectedObject).ScaleZoom(zoomMotion);
                            }
                        }
                        _lastPinchDistance = pinchDistance;
                    }
                    // Storing the current location after each move makes every drag and pinch step
                    // relative to the previous move, not to the press.
                    _lastLoc [e.Id] = e.Location;
                    e.Handled = true;
                }
                break;

            case SKTouchAction.Cancelled:
                _lastLoc.Remove (e.Id);
                _lastTickCount.Remove (e.Id);
                e.Handled = true;
                break;

            case SKTouchAction.Released:
                _lastLoc.Remove(e.Id);
                _lastTickCount.Remove(e.Id);
                break;
            }
            ((SKCanvasView)sender).InvalidateSurface();
        }

        void canvasView_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only syncs the activity indicator with the view model's IsBusy flag: shown when busy,
        /// hidden otherwise.
        /// </summary>
        void AddToCartBtn_Clicked(object sender, EventArgs e)
        {
            if (_viewModel.IsBusy)
            {
                SetActivityIndicator(true);
            }
            else
            {
                _viewModel.IsBusy = false;
                SetActivityIndicator(false);
            }
        }

        /// <summary>
        /// Hides control stacks that do not apply: acrylic and metal panel lose color and wrap,
        /// canvas loses color, and mug loses orientation, wrap and size. Every child of
        /// ControlStacks that is still visible then becomes a tooltip step, with its text looked up
        /// from its ClassId. The foreach cast requires every child to be a StackLayout.
        /// </summary>
        void GetProductType()
        {
            if (App.IsWorkingProductType(ProductType.Acrylic) || App.IsWorkingProductType(ProductType.MetalPanel))
            {
                ProductControls.ColorControlStack.IsVisible = false;
                ProductControls.WrapControlStack.IsVisible = false;
            }
            else if (App.IsWorkingProductType(ProductType.Canvas))
            {
                ProductControls.ColorControlStack.IsVisible = false;
            }
            else if (App.IsWorkingProductType(ProductType.Mug))
            {
                ProductControls.OrientationControlStack.IsVisible = false;
                ProductControls.WrapControlStack.IsVisible = false;
                ProductControls.SizeControlStack.IsVisible = false;
            }

            var translator = new Localization.TranslateExtension();

            foreach (StackLayout sl in ProductControls.ControlStacks.Children)
            {
                if (sl.IsVisible)
                {
                    _elements.Add(sl);
                    _message.Add(translator.GetResourceKey(sl.ClassId));
                }
            }
        }

        /// <summary>
        /// The layout is always toggled. The cart toolbar button and the add button are toggled
        /// only when the toolbar item's binding context is a CommonViewModel.
        /// </summary>
        void SetLayoutActive(bool isActive)
            {
                _layoutDisabled = !isActive;
                this.ProductEditAbsLayout.IsEnabled = isActive;
                if (this.CartToolbarItem.BindingContext is CommonViewModel)
                {
                    var viewModel = this.CartToolbarItem.BindingContext as CommonViewModel;
                    viewModel.CartBtnEnabled = isActive;
                    this.AddToCartBtn.IsEnabled = isActive;
                }
            }

        /// <summary>
        /// Swaps the page content for the busy indicator layer and sets the page background to
        /// gray, or back to white when not busy.
        /// </summary>
        void SetActivityIndicator(bool isBusy)
        {
            this.PageStack.IsVisible = !isBusy;
            this.FrameLayerIndicator.IsRunning = isBusy;
            this.FrameLayer.IsVisible = isBusy;
            if (isBusy)
            {
                this.BackgroundColor = Color.Gray;
            }
            else
            {
                this.BackgroundColor = Color.White;
            }

        }

        /// <summary>
        /// Telemetry is sent even when there is no template.
        /// </summary>
        public void ChangeTemplateOrientation()
        {
            if(_viewModel.UseTemplate != null)
            {
                _viewModel.UseTemplate.SwapDimensions ();
                canvasView.InvalidateSurface ();
            }
            _telemetryService.TrackEvent("ProductEditor", new Dictionary<string, string> { {"Method","ChangeTemplateOrientation"}, {"Sku",App.WorkingProduct.Sku??""}, { "ClientId",                 $"{App.InstallId}" } });  
        }

        /// <summary>
        /// Telemetry is sent even when there is no template. The default argument makes the
        /// rotation also swap the template's dimensions.
        /// </summary>
        public void RotateImage(bool bSwapDimensions = true)
        {
            if (_viewModel.UseTemplate != null)
            {
                _viewModel.UseTemplate.RotateImage(bSwapDimensions);
                canvasView.InvalidateSurface ();
            }
            _telemetryService.TrackEvent("ProductEditor", new Dictionary<string, string> { {"Method","RotateImage"}, {"Sku",App.WorkingProduct.Sku??""}, { "ClientId",                 $"{App.InstallId}" } });  
        }

        public void ToggleTemplateWrap()
        {
            if (_viewModel.UseTemplate != null)
            {
                WrapType wrapType = _viewModel.UseTemplate.CurrentWrap;
                // Captured before the cycle below so the telemetry event can report both the old
                // wrap and the new one.
                string wrapBefore = wrapType.ToString();
                // Wrap cycles None → White → Image → None. Any other value is passed back
                // unchanged.
                if (wrapType == WrapType.None) wrapType = WrapType.White;
                else if (wrapType == WrapType.White) wrapType = WrapType.Image;
                else if (wrapType == WrapType.Image) wrapType = WrapType.None;   
                _viewModel.UseTemplate.ChangeWrap(wrapType);

                // The header shows the new wrap before the canvas redraws with it.
                HeaderStack.SetProductOption(wrapType);
                canvasView.InvalidateSurface();

                _telemetryService.TrackEvent("ProductEditor", new Dictionary<string, string> {{"Method","ToggleTemplateWrap"}, {"From", wrapBefore ?? ""}, { "To", $"{wrapType}" }, {"Sku",App.WorkingProduct.Sku??""}, { "ClientId",                 $"{App.InstallId}" } });
            }
        }

        /// <summary>
        /// When the setting flag for the working product's type is on, the type name is added to
        /// the guided-navigation list. The intro starts only when the name is still not in the list
        /// afterwards, and in that case the name is added first.
        /// </summary>
        public void CheckGuidedNavInitiation()
        {
            if (App.IsWorkingProductType(ProductType.PhotoBook))
            {
                // Check for preferences
                if (Settings.PhotoBookGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }
            else if (App.IsWorkingProductType(ProductType.Print))
            {
                if (Settings.PrintGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }
            else if (App.IsWorkingProductType(ProductType.Acrylic))
            {
                if (Settings.AcrylicGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }
            else if (App.IsWorkingProductType(ProductType.MetalPanel))
            {
                if (Settings.MetalPanelGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }
            else if (App.IsWorkingProductType(ProductType.Canvas))
            {
                if (Settings.CanvasGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }
            else if (App.IsWorkingProductType(ProductType.Mug))
            {
                if (Settings.MugGuidedNavigation)
                    Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
            }

            if (!Settings.IsProductInGuidedNavigationList(App.WorkingProduct.Type.Name))
            {
                Settings.AddProductToGuidedNavigationList(App.WorkingProduct.Type.Name);
                StartGuidedNavigation();
            }
        }

        /// <summary>
        /// Builds a modal with a bold tip title, the tip message, a divider and an OK button. OK
        /// leads to BeginToolTips_Event. The popup is kept in _modalPopup so the back button can
        /// cancel it.
        /// </summary>
        void StartGuidedNavigation()
        {
            var button = new Forms9Patch.Button
            {
                Padding = 5,
                Text = Localization.Resx.AppResources.OK,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 13,
                FontFamily = "Roboto",
                AutomationId = Localization.Resx.AppResources.OK,
            };
            button.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            button.SetValue(AutomationProperties.HelpTextProperty, button.Text);
            button.Clicked += BeginToolTips_Event;
            var tipTitle = new Xamarin.Forms.Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = Localization.Resx.AppResources.Tip,
                FontSize = 16,
                FontFamily = "Roboto",
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromHex("#000000"),
                AutomationId = Localization.Resx.AppResources.Tip
            };
            var message = new Xamarin.Forms.Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = Localization.Resx.AppResources.TipMessage,
                FontSize = 13,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#000000"),
                AutomationId = Localization.Resx.AppResources.TipMessage
            };
            
            var middleBorder = new BoxView
            {
                Color = Color.FromHex("#08141F"),
                HeightRequest = .5,
                WidthRequest = 270,
                Margin = new Thickness(0,10,0,10),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var tooltip = new ModalPopup
            {
                OutlineRadius = 0,
                Margin = 10,
                CancelOnPageOverlayTouch = false,
                
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Children =
                    {
                        tipTitle,
                        message,
                        middleBorder,
                        button,
                    }
                }
            };

            tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            var labelText = tipTitle.Text + message.Text;
            // Screen readers get the title and message joined together, with no separator.
            tooltip.SetValue(AutomationProperties.HelpTextProperty, labelText);
            tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            tooltip.IsVisible = true;
            _modalPopup = tooltip;
        }

        /// <summary>
        /// Hides the intro and starts the step-by-step tooltips.
        /// </summary>
        void BeginToolTips_Event (object sender, EventArgs e)
        {
            _modalPopup.IsVisible = false;
            StartToolTips();
        }

        /// <summary>
        /// Reverses CreateResolutionTooltip: hides the bubble, clears the dimmed background and the
        /// button highlight, and re-enables the layout.
        /// </summary>
        void resolution_Clicked (object sender, EventArgs e)
        {
            _warningPopup.IsVisible = false;
            this.BackgroundColor = Color.Transparent;
            this._resolutionWarningButton.BackgroundColor = Color.Transparent;
            this.SetLayoutActive(true);
        }

        /// <summary>
        /// Shows one tooltip step as a bubble with the message, a divider and a command button that
        /// calls Btn_Clicked. The bubble points right when the target is AbsoluteTop and down
        /// otherwise. The page is dimmed, other targets are whitened, and the layout is disabled if
        /// it is not already.
        /// </summary>
        public void SetupToolTip(string message, string command, VisualElement target)
        {
            var button = new Forms9Patch.Button
            {
                Text = command,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 15,
                FontFamily = "Roboto",
                WidthRequest = 80,
                HorizontalOptions = LayoutOptions.End,
                Padding = 0,
                ClassId = command,
            };
            button.Clicked += Btn_Clicked;
            
            var messageLabel = new Forms9Patch.Label
            {
                Text = message,
                FontSize = 16.5,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#5F5F5F"),
                WidthRequest = 180,
                HorizontalOptions = LayoutOptions.Start,
                AutoFit = AutoFit.Width,
                ClassId = message
            };
            
            var middleBorder = new BoxView
            {
                Color = Color.FromHex("#5F5F5F"),
                HeightRequest = 41,
                WidthRequest = 1,
                Margin = new Thickness(0, 0, 0, 0)              
            };
            
            var tooltip = new BubblePopup(target)
            {
                IsVisible = true,
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                PointerDirection = (target == AbsoluteTop) ? Forms9Patch.PointerDirection.Right : Forms9Patch.PointerDirection.Down,
                PageOverlayColor = Color.Transparent,
                CancelOnPageOverlayTouch = false,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        messageLabel,
                        middleBorder,
                        button
                    }
                }
            };
            tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            tooltip.SetValue(AutomationProperties.HelpTextProperty, messageLabel.Text + "-" + button.Text);
            
            button.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            button.SetValue(AutomationProperties.HelpTextProperty, button.Text);
            tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            var helpTextValue = messageLabel.Text;
            // This replaces the message-plus-command help text set above, so the tooltip's final
            // help text is the message alone.
            tooltip.SetValue(AutomationProperties.HelpTextProperty, helpTextValue);

            _tooltip = tooltip;

            this.BackgroundColor = Color.FromRgba(.75, .75, .75, .9);
            // Saved before the target is re-laid out, so NextTooltipElement can lay it back at
            // these bounds after the step.
            _targetLayout = new Rectangle(target.X, target.Y, target.Width, target.Height);
            if (target != AbsoluteTop)
            {
                target.Layout(new Rectangle(target.X, target.Y, target.Width, target.Height));
                target.BackgroundColor = Color.White;
                target.Opacity = 1;
            }

            if (!_layoutDisabled)
                SetLayoutActive(false);

            tooltip.IsVisible = true;

        }

        /// <summary>
        /// Opens the guided-navigation intro again on request, whatever the saved settings say.
        /// </summary>
        void GuidedNavigationIcon_Clicked(object sender, EventArgs e)
        {
            StartGuidedNavigation();
        }

        /// <summary>
        /// Opens the first step on the first recorded control and then sets the guard. _elements
        /// and _message must have at least one entry here.
        /// </summary>
        void StartToolTips()
        {
            if (!InfoIconTapped)
            {
                SetupToolTip(_message[0], Localization.Resx.AppResources.TooltipNextCommand, _elements[0]);
            }
            InfoIconTapped = true;
        }

        /// <summary>
        /// Moves one step on. Before the last control it shows the next control. On the last
        /// control it shows the final info tip on AbsoluteTop. Once past the end it re-enables the
        /// layout and resets. Example with 3 controls: positions 0 and 1 advance, position 2 shows
        /// the info tip and moves to 3, and the next click at 3 finishes.
        /// </summary>
        void NextTooltipElement()
        {
            if (_currentPosition < _elements.Count - 1)
            {
                _elements[_currentPosition].Layout(_targetLayout);
                GoToNextControl();
            }
            else if (_currentPosition == _elements.Count - 1)
            {
                _elements[_currentPosition].Layout(_targetLayout);
                InfoIconDoneEvent();
            }
            else if (_currentPosition > _elements.Count - 1)
            {
                SetLayoutActive(true);
                Tooltip_FinishAction();
            }
        }

        /// <summary>
        /// Hides the current step before NextTooltipElement opens the next one or finishes.
        /// </summary>
        void Btn_Clicked (object sender, EventArgs e)
        {
            _tooltip.IsVisible = false;
            NextTooltipElement();
        }

        void GoToNextControl()
        {

            // Clears the white highlight of the step being left before advancing. SetupToolTip
            // then highlights the new target.
            _elements[_currentPosition].BackgroundColor = Color.Transparent;
            _currentPosition++;
            var message = _message[_currentPosition];
            SetupToolTip(message, Localization.Resx.AppResources.TooltipNextCommand, _elements[_currentPosition]);

        }

        /// <summary>
        /// After the last control, shows the closing tip on AbsoluteTop with the Done command. The
        /// position then moves past the end so the next click finishes the sequence.
        /// </summary>
        void InfoIconDoneEvent()
        {
            _elements[_currentPosition].BackgroundColor = Color.Transparent;
            SetupToolTip(Localization.Resx.AppResources.InfoIconToolTipMessage, Localization.Resx.AppResources.TooltipDoneCommand, AbsoluteTop);
            _currentPosition++;
        }

        /// <summary>
        /// Resets the background, the position and the start guard so the sequence can run again.
        /// It does not re-enable the layout; NextTooltipElement does that before calling it.
        /// </summary>
        void Tooltip_FinishAction()
        {
            this.BackgroundColor = Color.Transparent;
            _currentPosition = 0;
            InfoIconTapped = false;
        }

        /// <summary>
        /// Re-applies or clears the highlight on the remembered view. It does nothing when no view
        /// is highlighted.
        /// </summary>
        void HighlightController(bool highlight = true)
        {
            if (_highlightedObject != null)
            {
                HighLightController(_highlightedObject, highlight);
            }
        }

        /// <summary>
        /// Turning on dims the page, remembers the view, re-lays it at its own bounds and whitens
        /// it. Turning off clears the page and view backgrounds and forgets the view.
        /// </summary>
        void HighLightController(View view, bool highlightOn = true)
        {
            this.BackgroundColor = highlightOn ? Color.FromRgba(.75, .75, .75, .9) : Color.Transparent;
            if (highlightOn)
            {
                _highlightedObject = view;
                view.Layout(new Rectangle(view.X, view.Y, view.Width, view.Height));
            }
            if(_highlightedObject != null)
            {
                _highlightedObject.BackgroundColor = highlightOn ? Color.White : Color.Transparent;
            }
            if (!highlightOn)
            {
                _highlightedObject = null;
            }
        }
    }
}
