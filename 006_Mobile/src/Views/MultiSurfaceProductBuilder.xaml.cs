/*
 * Shows one surface of a multi-surface print on a Skia canvas and layers ordinary views over it in
 * the page's absolute layout. These views are hidden text inputs, crop and low-resolution warning
 * icons, accessibility frames and tooltip target boxes. Each overlay is placed by turning the
 * template object's pixel rectangle into layout units, using the ratio of the canvas view's size
 * to its pixel canvas size. The view model drives the page through delegates. OnAppearing
 * subscribes them before initializing the builder, and OnDisappearing removes them. Text editing
 * focuses a hidden input and shifts the canvas, its input and the warning icons by one shared
 * offset; losing focus undoes that offset and saves the project.
 */
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.TemplateRender;
using Bradetec.Libraries.Telemetry.Interfaces;
using DLToolkit.Forms.Controls;
using Mobile.Controls;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using MultiSurfaceBuilderEnums = Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Services;
using Mobile.ViewModels;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiSurfaceProductBuilder : BasePage
    {
        private bool isViewShiftedUp = false;
        private List<View> _tooltipViews;
        private List<string> _tooltipMessages;
        private Tooltip _tooltip;

        private Bradetec.Libraries.Telemetry.Interfaces.ITelemetryService _telemetryService;

        private List<TemplateObject> _textObjects;
        private int _editTextIndex;
        /// <summary>
        /// Offset in layout units applied to the canvas, the editing input and the warning icons
        /// while text is edited; the same value is subtracted again on unfocus, so it must not
        /// change between the two.
        /// </summary>
        private double _verticalShiftOfCanvas;
        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
        /// <summary>
        /// Overlay views are keyed by the template object's Id.ToString(), so each object has at
        /// most one crop icon, one low-resolution icon and one text input, and later calls
        /// reposition them instead of adding duplicates.
        /// </summary>
        private IDictionary<string, View> CropWarningViews = new Dictionary<string, View>();
        private IDictionary<string, View> LowResWarningViews = new Dictionary<string, View>();
        private IDictionary<string, View> EntryTextBoxes = new Dictionary<string, View>();

        public readonly MultiSurfaceBuilderEnums.MultiSurfaceBuilderState _multiSurfaceBuilderState;

        public MultiSurfaceProductBuilderViewModel _viewModel;
        public readonly ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();
        private Task _unfocusedEvent = null;
        private bool isTooltipConstructed = false;

        public delegate void OnPageAppearingDelegate();
        public delegate void OnPageDisappearingDelegate();

        /// <summary>
        /// Invoked at the very end of OnAppearing and after the view model delegates are removed in
        /// OnDisappearing, so subscribers run after the page's own work.
        /// </summary>
        public OnPageAppearingDelegate PageRendererOnPageAppearing;
        public OnPageDisappearingDelegate PageRendererOnPageDisappearing;

        public MultiSurfaceProductBuilder() { }

        /// <summary>
        /// Starts a fresh builder in the Normal state. The view model is created before
        /// InitializeComponent, but CanvasView only exists after it, which is why it is handed over
        /// afterwards.
        /// </summary>
        public MultiSurfaceProductBuilder(Theme theme)
        {
            _multiSurfaceBuilderState = MultiSurfaceBuilderEnums.MultiSurfaceBuilderState.Normal;

            _viewModel = new MultiSurfaceProductBuilderViewModel(this.Navigation, theme,
                _multiSurfaceBuilderState);

            InitializeComponent();

            SetTitleBar(theme);

            this.BindingContext = _viewModel;
            _viewModel.CanvasView = CanvasView;

            _textObjects = new List<TemplateObject>();
            _editTextIndex = 0;
        }

        /// <summary>
        /// Opens an existing print at the given surface; that surface's template becomes the one
        /// being edited, so surfaceIndex must be a valid index into product.Templates.
        /// </summary>
        public MultiSurfaceProductBuilder(Theme currentTheme, Mobile.Models.MobilePrint product,
            MultiSurfaceBuilderEnums.MultiSurfaceBuilderState multSurfaceBuilderState, int surfaceIndex = 0)
        {
            _multiSurfaceBuilderState = multSurfaceBuilderState;
            _viewModel = new MultiSurfaceProductBuilderViewModel(this.Navigation, currentTheme,
                multSurfaceBuilderState, surfaceIndex);
            _viewModel.Print = product;
            _viewModel.Template = _viewModel.Print.Templates[surfaceIndex];
            _viewModel.SurfaceIndex = surfaceIndex;
            _viewModel.PrintUnderEdit = product;

            InitializeComponent();

            SetTitleBar(currentTheme);
            _viewModel.CanvasView = CanvasView;
            this.BindingContext = _viewModel;
            _viewModel.ThemeColorIndex = currentTheme.SelectedThemeColorIndex;
        }

        /// <summary>
        /// Reuses a live view model and swaps in a new template for its current surface, both on
        /// the view model and inside the print's template list, then reloads the template images
        /// before the XAML is built.
        /// </summary>
        public MultiSurfaceProductBuilder(MultiSurfaceProductBuilderViewModel vm,
            Template template)
        {
            _viewModel = vm;
            _multiSurfaceBuilderState = _viewModel.MultiSurfaceBuilderState;
            _viewModel.IsLowResCheckedOnAppearing = false;
            _viewModel.Template = template;
            _viewModel.Print.Templates[_viewModel.SurfaceIndex] = template;
            _viewModel.LoadTemplateImages();
            InitializeComponent();

            SetTitleBar(_viewModel.GetTheTheme());
            _viewModel.CanvasView = CanvasView;
            this.BindingContext = _viewModel;
        }

        /// <summary>
        /// Title comes from the theme name; the cart toolbar item is wired through the shared view
        /// model helper.
        /// </summary>
        private void SetTitleBar(Theme theme)
        {
            Title.Text = theme.Name;
            ViewModel.SetupCartIcon(this, CartToolbarItem);
        }

        /// <summary>
        /// Tooltip target views and messages are both collected first and then handed to
        /// ToolTipInit together as arrays, so both setup methods must run before the Tooltip is
        /// created.
        /// </summary>
        private void ConstructTooltips()
        {
            _tooltipMessages = new List<string>();
            _tooltipViews = new List<View>();

            SetupTooltipViews();
            SetupTooltipMessages();

            _tooltip = new Tooltip(AbsoluteTop, PageStack);
            _tooltip.ToolTipInit(_tooltipViews.ToArray(), _tooltipMessages.ToArray());
        }

        /// <summary>
        /// Setting BindingContext in any constructor lands here, so the view model receives the
        /// main display density as soon as it is attached.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is MultiSurfaceProductBuilderViewModel)
            {
                var displayInfo = DeviceDisplay.MainDisplayInfo;
                ((MultiSurfaceProductBuilderViewModel)BindingContext).SetDevicePixelDensity(displayInfo.Density);
            }
        }

        /// <summary>
        /// Order matters: delegates are subscribed before InitializeMultiSurfaceBuilder so that any
        /// callbacks the view model raises during initialization, such as BuildEntry or warning
        /// setup, reach this page. The canvas repaints only once the background and placeholder
        /// images are loaded, and the loading page stays up until then.
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();

            Device.BeginInvokeOnMainThread(() =>
            {
                _loadingPageService.ShowLoadingPage();
            });

            SetDelegatesForTheView();
            await _viewModel.InitializeMultiSurfaceBuilder();
            _textObjects = _viewModel.GetTemplateTextObjects();

            SetupTemplateInAccessibilityTree(_viewModel.Template.Objects);
            _viewModel.SetImagePlaceholdeTextIfNeeded();
            await _viewModel.LoadBackgroundImagesIfNeeded();
            await _viewModel.LoadPlaceholderImagesIfNeeded();

            await RefreshCanvas();

            await Device.InvokeOnMainThreadAsync(() =>
            {
                _loadingPageService.HideLoadingPage();
            });

            // An edit that was in progress when the page was left is resumed once the canvas is
            // drawn again.
            if (_viewModel.IsEditingText)
            {
                HandleEditingTextOnPageAppearing();
            }

            PageRendererOnPageAppearing?.Invoke();

            // Tooltips are built once per page instance, on the first appearance after the
            // template is loaded, because their target boxes are placed from placeholder positions
            // on the canvas.
            if (!isTooltipConstructed)
            {
                ConstructTooltips();
                isTooltipConstructed = true;
            }
        }

        private void HandleEditingTextOnPageAppearing()
        {
            // Needs an entry already built for the selected object. It is unfocused first, then
            // the edit view is set up again for the current layout. A selected object without an
            // entry (a photo slot) has no text edit to resume, so editing ends.
            if (!EntryTextBoxes.TryGetValue(_viewModel.Template.SelectedObject.Id.ToString(), out View entry))
            {
                _viewModel.IsEditingText = false;
                return;
            }
            entry.Unfocus();
            SetupViewToEditText(_viewModel.Template.SelectedObject);
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveDelegatesWhenPageDissapears();

            PageRendererOnPageDisappearing?.Invoke();
        }

        /// <summary>
        /// Adds an invisible box over a template object's on-screen rectangle so the tooltip has a
        /// view to point at. Example: a canvas 360 units wide over a 1080-pixel canvas size gives
        /// an xFactor of 1/3.
        /// </summary>
        private View SetupToolTipForPlaceholder(TemplateObject templateObject)
        {
            var boxView = ViewHelper.CreateBoxView();

            var xFactor = CanvasView.Width / CanvasView.CanvasSize.Width;
            var yFactor = GetVerticalScaleFactor();

            var boundsOfPlaceholder = _viewModel.GetOnScreenCoordinateOfTemplateObjectRect(templateObject, xFactor, yFactor);

            ViewHelper.SetAbsoluteLayoutBoundsForView(boxView, boundsOfPlaceholder.ToXamarinRect());

            this.MultiBuilderPage.Children.Add(boxView);

            return boxView;
        }

        /// <summary>
        /// Targets are added in the order tab bar, first image placeholder, first text placeholder,
        /// then the selected object. With no placeholders of either kind, only the tab bar is a
        /// target.
        /// </summary>
        private void SetupTooltipViews()
        {
            TemplateObject imagePlaceholder = _viewModel.Template.GetFirstImagePlaceholder();
            var textPlaceholder = _viewModel.Template.GetFirstTextPlaceholder();

            _tooltipViews.Add(TabView);
            if (imagePlaceholder == null && textPlaceholder == null) return;

            if (imagePlaceholder != null)
            {
                _tooltipViews.Add(SetupToolTipForPlaceholder(imagePlaceholder));
            }

            if (textPlaceholder != null)
            {
                _tooltipViews.Add(SetupToolTipForPlaceholder(textPlaceholder));
            }
            if (_viewModel.GetSelectedTemplateObject() != null)
            {
                _tooltipViews.Add(SetupToolTipForPlaceholder(_viewModel.GetSelectedTemplateObject()));
            }
        }

        /// <summary>
        /// Messages follow the same order as the targets: tab options, photo, text, then the empty
        /// placeholder message. A theme with neither photos nor text placeholders gets only the
        /// first message.
        /// </summary>
        private void SetupTooltipMessages()
        {
            _tooltipMessages.Add(AppResources.TooltipTabOptionsMessage);

            if (ThemeHasNoPhotoPlaceholders() && ThemeHasNoTextPlaceholders()) return;

            if (!ThemeHasNoPhotoPlaceholders())
            {
                _tooltipMessages.Add(AppResources.TooltipPhotoPlaceholderMessage);
            }

            if (!ThemeHasNoTextPlaceholders())
            {
                _tooltipMessages.Add(AppResources.TooltipTextPlaceholderMessage);
            }

            _tooltipMessages.Add(AppResources.TooltipEmptyPlaceholderMessage);
        }

        private bool ThemeHasNoTextPlaceholders()
        {
            return _viewModel.ThemeHasZeroTextPlaceholders();
        }

        private bool ThemeHasNoPhotoPlaceholders()
        {
            return _viewModel.ThemeHasZeroPhotos();
        }

        public MultiSurfaceProductBuilder(Mobile.Models.MobilePrint mPrint)
        {
        }

        /// <summary>
        /// Invalidating the surface makes SkiaSharp raise a new paint pass; it runs on the main
        /// thread because the call touches the view.
        /// </summary>
        public async Task RefreshCanvas()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                CanvasView.InvalidateSurface();
                return;
            });
        }

        /// <summary>
        /// For each object the matching input is either repositioned or created. A TemplateText
        /// marked MultiLine gets an Editor and anything else gets a single-line Entry. New inputs
        /// start hidden and become visible only through FocusedEvent.
        /// </summary>
        private void BuildEntry(IList<TemplateObject> tempObjs)
        {
            foreach (var templateObject in tempObjs)
            {
                // Scale factors are recomputed per object from the canvas's current size, so
                // repeated calls after a layout change move existing inputs to the new positions.
                var xFactor = CanvasView.Width / CanvasView.CanvasSize.Width;
                var yFactor = CanvasView.Height / CanvasView.CanvasSize.Height;
                var rectBounds = _viewModel.GetOnScreenCoordinateOfTemplateObjectRect(templateObject, xFactor, yFactor);

                if (EntryTextBoxes.ContainsKey(templateObject.Id.ToString()))
                {
                    EntryTextBoxes.TryGetValue(templateObject.Id.ToString(), out View _entry);

                    if (_entry is Entry)
                    {
                        ViewHelper.SetEntryAbsoluteLayoutBounds((Entry)_entry, rectBounds.ToXamarinRect());
                    }
                    else if (_entry is Editor)
                    {
                        ViewHelper.SetEditorAbsoluteLayoutBounds((Editor)_entry, rectBounds.ToXamarinRect());
                    }
                }
                else
                {
                    var isMultiLine = false;

                    if (templateObject.Type == ObjectType.TOT_TEXT)
                    {
                        if (((TemplateText)(templateObject)).MultiLine)
                        {
                            isMultiLine = true;
                        }
                    }

                    if (!isMultiLine)
                    {
                        var cleanTextBox = ViewHelper.CreateEntry(Color.FromHex("#333333"), Color.White);

                        cleanTextBox.IsVisible = false;
                        ViewHelper.SetEntryAbsoluteLayoutBounds(cleanTextBox, rectBounds.ToXamarinRect());
                        // Removing each handler before adding it keeps exactly one subscription on
                        // the control.
                        cleanTextBox.Focused -= FocusedEvent;
                        cleanTextBox.Focused += FocusedEvent;
                        cleanTextBox.Unfocused -= UnfocusedEvent;
                        cleanTextBox.Unfocused += UnfocusedEvent;

                        // Done on the keyboard ends single-line editing; an Editor keeps Enter for
                        // new lines.
                        cleanTextBox.ReturnType = ReturnType.Done;
                        EntryTextBoxes.Add(templateObject.Id.ToString(), cleanTextBox);
                        this.MultiBuilderPage.Children.Add(cleanTextBox);

                        cleanTextBox.TextChanged -= Entry_TextChanged;
                        cleanTextBox.TextChanged += Entry_TextChanged;
                    }
                    else
                    {
                        var cleanTextBox = ViewHelper.CreateEditior(Color.FromHex("#333333"), Color.White);
                        cleanTextBox.IsVisible = false;

                        cleanTextBox.Focused -= FocusedEvent;
                        cleanTextBox.Focused += FocusedEvent;
                        cleanTextBox.Unfocused -= UnfocusedEvent;
                        cleanTextBox.Unfocused += UnfocusedEvent;
                        EntryTextBoxes.Add(templateObject.Id.ToString(), cleanTextBox);
                        this.MultiBuilderPage.Children.Add(cleanTextBox);

                        cleanTextBox.TextChanged -= Entry_TextChanged;
                        cleanTextBox.TextChanged += Entry_TextChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the view model when the user starts editing a text object; the object must
        /// already have an input in EntryTextBoxes. The input is filled from the view model's
        /// EntryText before it is focused.
        /// </summary>
        private void SetupViewToEditText(TemplateObject selectedObject)
        {
            var location = ViewHelper.GetAbosolutePosition(CanvasView);
            EntryTextBoxes.TryGetValue(selectedObject.Id.ToString(), out View entryView);
            var entry = entryView as InputView;
            entry.Text = _viewModel.EntryText;

            Device.BeginInvokeOnMainThread(() =>
            {
                SetFocus(entry);
                // Distance in pixels from the object's vertical middle to the middle of the view
                // model's RectBounds. Example: RectBounds.MidY 800 and an object MidY of 1200 give
                // -400, a negative shift that moves the canvas up so the edited object ends up at
                // that middle line.
                var deltaY = _viewModel.RectBounds.MidY - selectedObject.GetPixelRect().MidY;

                _verticalShiftOfCanvas = _viewModel.Template.GetXamarinCordinates(GetVerticalScaleFactor(), (float)deltaY);

                this.CanvasView.TranslationY = _verticalShiftOfCanvas;
                // The input moves with the canvas so it stays over the text it edits; the warning
                // icons are shifted by the same amount.
                entry.TranslationY = _verticalShiftOfCanvas;
                ShiftViewsUpToAdjustForVerticalShiftOFCanvasView(CropWarningViews);
                ShiftViewsUpToAdjustForVerticalShiftOFCanvasView(LowResWarningViews);
                // Marks the shift as applied so a second edit request before unfocus does not move
                // the warning icons twice.
                isViewShiftedUp = true;
                // Raising the canvas puts it in front of the other overlay children while it is
                // shifted.
                this.MultiBuilderPage.RaiseChild(this.CanvasView);
            });
        }

        private void FocusedEvent(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var _entry = (sender as InputView);
                _viewModel.IsEditingText = true;
                _entry.IsVisible = true;
            }); // Device.BeginInvokeOnMainThread
        }

        private void SetFocus(InputView entry)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                entry.Focus();
            });
        }

        /// <summary>
        /// Adds the current canvas shift to each icon's TranslationY; it does nothing while a shift
        /// is already applied.
        /// </summary>
        private void ShiftViewsUpToAdjustForVerticalShiftOFCanvasView(IDictionary<string, View> viewDictionary)
        {
            if (isViewShiftedUp) return;
            foreach (var id in viewDictionary.Keys)
            {
                var warningIcon = viewDictionary[id];

                warningIcon.TranslationY = warningIcon.TranslationY + _verticalShiftOfCanvas;
            }
        }

        /// <summary>
        /// Reverses ShiftViewsUp by subtracting the same _verticalShiftOfCanvas. It has no guard of
        /// its own and relies on being called once per shift.
        /// </summary>
        private void ShiftViewsDownToAdjustForVerticalShiftOFCanvasView(IDictionary<string, View> viewDictionary)
        {
            foreach (var id in viewDictionary.Keys)
            {
                var warningIcon = viewDictionary[id];

                warningIcon.TranslationY = warningIcon.TranslationY - _verticalShiftOfCanvas;
            }
        }

        private void SetDelegatesForTheView()
        {
            _viewModel.SetUpViewToEdit += SetupViewToEditText;
            _viewModel.SetCropWarningViews += SetCropWarningViews;
            _viewModel.ToggleWarningsForSelectedTemplateObject += ToggleWarningsForSelectedTextObject;
            _viewModel.TurnOffWarning += TurnOffWarningForObjectNotInTemplate;
            _viewModel.SetLowResolutionWarningViews += SetLowResolutionWarningViews;
            _viewModel.DisplayPopupWarning += DisplayWarningPopup;
            _viewModel.BuildEntry += BuildEntry;
        }

        private void RemoveDelegatesWhenPageDissapears()
        {
            _viewModel.SetUpViewToEdit -= SetupViewToEditText;
            _viewModel.SetCropWarningViews -= SetCropWarningViews;
            _viewModel.ToggleWarningsForSelectedTemplateObject -= ToggleWarningsForSelectedTextObject;
            _viewModel.TurnOffWarning -= TurnOffWarningForObjectNotInTemplate;
            _viewModel.SetLowResolutionWarningViews -= SetLowResolutionWarningViews;
            _viewModel.DisplayPopupWarning -= DisplayWarningPopup;
            _viewModel.BuildEntry -= BuildEntry;
        }

        /// <summary>
        /// Undoes the edit shift on the main thread, then saves. The UI reset is posted and not
        /// awaited, so SaveProject can start before that reset has run.
        /// </summary>
        private async void UnfocusedEvent(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var entry = (sender as InputView);
                entry.IsVisible = false;
                _viewModel.IsEditingText = false;
                this.CanvasView.TranslationY -= _verticalShiftOfCanvas;
                entry.TranslationY -= _verticalShiftOfCanvas;
                ShiftViewsDownToAdjustForVerticalShiftOFCanvasView(CropWarningViews);
                ShiftViewsDownToAdjustForVerticalShiftOFCanvasView(LowResWarningViews);
                isViewShiftedUp = false;
            });

            // Whitespace-only text is stored as an empty string, and the template is updated
            // before saving.
            if (string.IsNullOrWhiteSpace(_viewModel.EntryText))
            {
                _viewModel.EntryText = string.Empty;
                _viewModel.UpdateTemplateText();
            }

            await _viewModel.SaveProject();
        }

        /// <summary>
        /// Accepts a change unless the new text is whitespace-only and RegexHelper.IsASCII rejects
        /// it. An empty string is always accepted. Rejected input is put back to the old value.
        /// Either way, the template text is updated from the view model afterwards.
        /// </summary>
        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is InputView)) return;

            var entry = (sender as InputView);

            if (!(String.IsNullOrWhiteSpace(e.NewTextValue) &&
                !RegexHelper.IsASCII(e.NewTextValue)) ||
                e.NewTextValue.Length == 0)
            {
                // U+2028 line separators are turned into '\n'. Writing Text raises TextChanged
                // again, but that second pass finds no separators and leaves the text unchanged.
                entry.Text = e.NewTextValue.Replace('\u2028', '\n');
                // The view model keeps the text without trailing empty lines, while the control
                // keeps what the user typed.
                _viewModel.EntryText = _viewModel.RemoveTrailingEmptyLines(e.NewTextValue);

            }
            else
            {
                // Clean our editor and reset
                entry.TextChanged -= Entry_TextChanged;
                entry.Text = e.OldTextValue;
                entry.TextChanged += Entry_TextChanged;
            }

            _viewModel.UpdateTemplateText();
        }

        private void GuidedNavigationIcon_Clicked(object sender, EventArgs e)
        {
            _tooltip.StartGuidedNavigation(false);
        }

        /// <summary>
        /// While the tooltip has the layout disabled, during guided navigation, the back button is
        /// consumed and the page stays.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (_tooltip != null && _tooltip.LayoutDisabled)
            {
                return true; //Back button event handled
            }
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Adds a transparent frame over each image or text placeholder so screen readers can
        /// announce it. InputTransparent lets touches pass through to the canvas below.
        /// </summary>
        public void SetupTemplateInAccessibilityTree(IList<TemplateObject> templateObjects)
        {
            var photoPlaceholdersAndText = templateObjects
            .Where(x => (x.Type == ObjectType.TOT_IMAGE || x.Type == ObjectType.TOT_TEXT) && x.Placeholder); //Photo and text is grouped together since they are both used for templates

            foreach (var templateObject in photoPlaceholdersAndText)
            {
                var xFactor = this.CanvasView.Width / this.CanvasView.CanvasSize.Width;
                var yFactor = this.CanvasView.Height / this.CanvasView.CanvasSize.Height;

                var rectBounds = _viewModel.GetOnScreenCoordinateOfTemplateObjectRect(templateObject, xFactor, yFactor);

                var photoView = new Frame
                {
                    BackgroundColor = Color.Transparent
                };

                AbsoluteLayout.SetLayoutBounds(photoView, new Rectangle(rectBounds.Left, rectBounds.Top, rectBounds.Width, rectBounds.Height));
                AbsoluteLayout.SetLayoutFlags(photoView, AbsoluteLayoutFlags.None);
                photoView.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);

                // Each frame gets the name and help text for its kind, photo or text; the filter
                // above lets only placeholders of these two types through.
                if (templateObject.Type == ObjectType.TOT_IMAGE && templateObject.Placeholder)
                {
                    photoView.SetValue(AutomationProperties.NameProperty, AppResources.AccessibilityPhotoPlaceholderName);
                    photoView.SetValue(AutomationProperties.HelpTextProperty, AppResources.AccessibilityPhotoPlaceholderHelp);
                }

                if (templateObject.Type == ObjectType.TOT_TEXT && templateObject.Placeholder)
                {
                    photoView.SetValue(AutomationProperties.NameProperty, AppResources.AccessibilityTextPlaceholderName);
                    photoView.SetValue(AutomationProperties.HelpTextProperty, AppResources.AccessibilityTextPlaceholderHelp);
                }

                Xamarin.Forms.AutomationProperties.SetIsInAccessibleTree(photoView, true);
                photoView.InputTransparent = true;

                this.MultiBuilderPage.Children.Add(photoView);
            }
        }

        /// <summary>
        /// Every item must be a TemplateText, because the foreach casts each one. A crop icon
        /// starts visible only when the text is cropped. Existing icons are only moved, so their
        /// visibility is left as it is.
        /// </summary>
        public void SetCropWarningViews(IList<TemplateObject> tempObjects)
        {
            var location = ViewHelper.GetAbosolutePosition(CanvasView);
            foreach (TemplateText tempObj in tempObjects)
            {
                var isTextCropped = tempObj.IsTextCropped();
                var _warningImg = new Image
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    Source = ImageSource.FromFile("icon_crop"),
                    IsVisible = isTextCropped,

                };

                var xFactor = CanvasView.Width / CanvasView.CanvasSize.Width;
                var yFactor = GetVerticalScaleFactor();

                // The horizontal position is the canvas's absolute left, plus the object's left
                // and the RectBounds left minus 15 pixels, each converted with the horizontal
                // factor.
                var xBound = location[0] + tempObj.GetXamarinCordinates(xFactor, tempObj.GetPixelRect().Left) + tempObj.GetXamarinCordinates(xFactor, _viewModel.RectBounds.Left - 15);
                // The icon's height is subtracted so the crop icon sits just above the object's
                // top edge.
                var yBounds = location[1] + tempObj.GetXamarinCordinates(yFactor, tempObj.GetPixelRect().Top) + tempObj.GetXamarinCordinates(yFactor, _viewModel.RectBounds.Top) - _warningImg.HeightRequest;

                AbsoluteLayout.SetLayoutBounds(_warningImg, new Rectangle(xBound, yBounds, _warningImg.WidthRequest, _warningImg.HeightRequest));
                AbsoluteLayout.SetLayoutFlags(_warningImg, AbsoluteLayoutFlags.None);
                if (CropWarningViews.ContainsKey(tempObj.Id.ToString()))
                {
                    CropWarningViews.TryGetValue(tempObj.Id.ToString(), out View view);
                    AbsoluteLayout.SetLayoutBounds(view, new Rectangle(xBound, yBounds, _warningImg.WidthRequest, _warningImg.HeightRequest));
                    AbsoluteLayout.SetLayoutFlags(view, AbsoluteLayoutFlags.None);
                }
                else
                {
                    // The tap handler and margin are set only when the icon is first created;
                    // later calls reuse that view, and the new Image built on that pass is
                    // dropped.
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += CropWarnningIconTapped;
                    _warningImg.Layout(new Rectangle(_warningImg.X, _warningImg.Y, _warningImg.Width, _warningImg.Height));
                    _warningImg.Margin = new Thickness(5, 5);
                    CropWarningViews.Add(tempObj.Id.ToString(), _warningImg);
                    this.MultiBuilderPage.Children.Add(_warningImg);
                    _warningImg.GestureRecognizers.Add(tap);
                }
            }
        }

        /// <summary>
        /// Low-resolution icons use the same horizontal placement as crop icons. They sit at the
        /// object's top edge instead of above it and always start hidden until
        /// ToggleWarningsForSelectedTextObject shows them.
        /// </summary>
        public void SetLowResolutionWarningViews(IList<TemplateObject> templateObjects)
        {
            var location = ViewHelper.GetAbosolutePosition(CanvasView);

            foreach (var tempObj in templateObjects)
            {
                var warningImg = new Image
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    Source = ImageSource.FromFile("icon_res_low"),
                    IsVisible = false
                };

                var xFactor = CanvasView.Width / CanvasView.CanvasSize.Width;
                var yFactor = GetVerticalScaleFactor();

                var _xBounds = location[0] + tempObj.GetXamarinCordinates(xFactor, tempObj.GetPixelRect().Left) + tempObj.GetXamarinCordinates(xFactor, _viewModel.RectBounds.Left - 15);
                var _yBounds = location[1] + tempObj.GetXamarinCordinates(yFactor, tempObj.GetPixelRect().Top) + tempObj.GetXamarinCordinates(yFactor, _viewModel.RectBounds.Top);

                AbsoluteLayout.SetLayoutBounds(warningImg, new Rectangle(_xBounds, _yBounds, warningImg.WidthRequest, warningImg.HeightRequest));
                AbsoluteLayout.SetLayoutFlags(warningImg, AbsoluteLayoutFlags.None);

                if (LowResWarningViews.ContainsKey(tempObj.Id.ToString()))
                {
                    LowResWarningViews.TryGetValue(tempObj.Id.ToString(), out View view);
                    AbsoluteLayout.SetLayoutBounds(view, new Rectangle(_xBounds, _yBounds, warningImg.WidthRequest, warningImg.HeightRequest));
                    AbsoluteLayout.SetLayoutFlags(view, AbsoluteLayoutFlags.None);
                }
                else
                {
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += LowResolutionWarnningIconTapped;
                    LowResWarningViews.Add(tempObj.Id.ToString(), warningImg);
                    warningImg.Layout(new Rectangle(warningImg.X, warningImg.Y, warningImg.Width, warningImg.Height));
                    warningImg.Margin = new Thickness(5, 5);
                    this.MultiBuilderPage.Children.Add(warningImg);
                    warningImg.GestureRecognizers.Add(tap);
                }
            }
        }

        /// <summary>
        /// Tapping an icon shows a bubble anchored to that icon.
        /// </summary>
        private async void CropWarnningIconTapped(object sender, EventArgs e)
        {
            // Mirefen uses its own wording for the crop warning, as GetCropWarningMessage does
            // for DisplayCropWarning.
            if (App.TenantContext.Code == Services.Tenant.RetailerCode.Mirefen)
            {
                await _dialogService.BubblePopUp(AppResources.AlternateMultiSurfaceCropWarning, sender as View);
            }
            else
            {
                await _dialogService.BubblePopUp(AppResources.MultiSurfaceBuilderCropWarningMessage, sender as View);
            }
        }

        private async void LowResolutionWarnningIconTapped(object sender, EventArgs e)
        {
            await _dialogService.BubblePopUp(AppResources.LowResolutionWarningMultiProduct, sender as View);
        }

        /// <summary>
        /// Called from DisplayWarningPopup with an icon from LowResWarningViews as the bubble
        /// anchor.
        /// </summary>
        private async Task DisplayLowResolutionWarning(View target)
        {
            await _dialogService.BubblePopUp(AppResources.LowResolutionWarningMultiProduct, target);
        }

        private async Task DisplayCropWarning(View target)
        {
            await _dialogService.BubblePopUp(GetCropWarningMessage(), target);
        }

        /// <summary>
        /// One retailer tenant code gets an alternate crop message; every other tenant gets the
        /// standard one.
        /// </summary>
        private string GetCropWarningMessage()
        {
            if (App.TenantContext.Code == Services.Tenant.RetailerCode.Mirefen)
            {
                return AppResources.AlternateMultiSurfaceCropWarning;
            }
            else
                return AppResources.MultiSurfaceBuilderCropWarningMessage;
        }

        /// <summary>
        /// The crop map is checked first, so if an object has both kinds of icon, only its crop
        /// icon is toggled. An id with no icon is ignored.
        /// </summary>
        public async void ToggleWarningsForSelectedTextObject(TemplateObject templateObj, bool isVisible)
        {
            string key = templateObj.Id.ToString();
            View _WarningImg;
            if (CropWarningViews.ContainsKey(key))
            {
                CropWarningViews.TryGetValue(key, out _WarningImg);
            } else if (LowResWarningViews.ContainsKey(key))
            {
                LowResWarningViews.TryGetValue(key, out _WarningImg);
            } else
                return;

            _WarningImg.IsVisible = isVisible;
        }

        /// <summary>
        /// Hides the icons of objects that are no longer in the template; icons whose ids are still
        /// present are left as they are. Each key is looked up in the crop map first and otherwise
        /// in the low-resolution map.
        /// </summary>
        public void TurnOffWarningForObjectNotInTemplate()
        {
            IList<string> templateObjectIds = _viewModel.Template.Objects.Select(x => x.Id.ToString()).ToList();
            List<string> keys = CropWarningViews.Keys.ToList();
            keys.AddRange(LowResWarningViews.Keys.ToList());

            foreach (var key in keys)
            {
                if (templateObjectIds.Contains(key)) continue;
                View _view;
                if (CropWarningViews.ContainsKey(key))
                {
                    CropWarningViews.TryGetValue(key, out _view);
                } else
                {
                    LowResWarningViews.TryGetValue(key, out _view);
                }
                _view.IsVisible = false;
            }
        }

        /// <summary>
        /// The id picks the popup type: a crop icon under that id gets the crop message, and
        /// anything else is looked up as a low-resolution icon.
        /// </summary>
        public async Task DisplayWarningPopup(string tempObjId)
        {
            View view;
            if (CropWarningViews.ContainsKey(tempObjId))
            {
                CropWarningViews.TryGetValue(tempObjId, out view);
                await DisplayCropWarning(view);

            }
            else
            {
                LowResWarningViews.TryGetValue(tempObjId, out view);
                await DisplayLowResolutionWarning(view);
            }
        }

        /// <summary>
        /// Vertical counterpart of the width ratio: layout units per canvas pixel, e.g. a
        /// 640-unit-high view over a 1920-pixel canvas gives 1/3.
        /// </summary>
        private double GetVerticalScaleFactor()
        {
            return CanvasView.Height / CanvasView.CanvasSize.Height;
        }

        /// <summary>
        /// In review state the button saves the template; otherwise it moves on to the next page.
        /// </summary>
        private void MultiSurfaceNavButtonSingle_Clicked(object sender, EventArgs e)
        {
            if(_multiSurfaceBuilderState.IsReviewState)
            {
                _viewModel.SaveTemplateCommand.Execute(null);
            }
            else
            {
                _viewModel.ContinueToNextPageCommand.Execute(null);
            }
        }
    }
}
