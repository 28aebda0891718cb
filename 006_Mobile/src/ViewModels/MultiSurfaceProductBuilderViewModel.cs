/*
 * Runs an editor for a product with several surfaces (pages). It loads one template per page of
 * the chosen theme into a MobilePrint and draws the current surface onto a SkiaSharp canvas.
 * Touches become selection, one-finger photo panning and two-finger zoom, and font, colour, corner
 * and theme choices are written into the selected template objects. The view plugs in through the
 * public delegates, which painting, editing and surface changes invoke to show entries and
 * warnings. InitializeMultiSurfaceBuilder loads Template and Print and does one-time setup while
 * _initialBuild is true. Moving between surfaces saves the project and swaps Template for
 * Print.Templates[SurfaceIndex]; leaving the last surface pushes the envelope or review page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Extensions;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.FontFamily;
using Mobile.Services.Project;
using MvvmHelpers;
using Mobile.Views;
using Mobile.Views.SubViews;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using ObjectType = Bradetec.Libraries.TemplateRender.ObjectType;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Environment = System.Environment;
using SKBlendMode = SkiaSharp.SKBlendMode;
using SKBitmap = SkiaSharp.SKBitmap;
using SKCanvas = SkiaSharp.SKCanvas;
using SKColor = SkiaSharp.SKColor;
using SKData = SkiaSharp.SKData;
using SKImage = SkiaSharp.SKImage;
using SKImageInfo = SkiaSharp.SKImageInfo;
using SKPaint = SkiaSharp.SKPaint;
using SKPoint = SkiaSharp.SKPoint;
using SKRect = SkiaSharp.SKRect;
using SKSurface = SkiaSharp.SKSurface;

namespace Mobile.ViewModels
{
    public class MultiSurfaceProductBuilderViewModel : BaseViewModel
    {
        /// <summary>
        /// Invoked by OnPainting after every draw with the current surface's text objects, so its
        /// handler runs on each repaint and must tolerate repeated calls.
        /// </summary>
        public delegate void BuildEntryDelegate(IList<TemplateObject> tempObjs);
        public BuildEntryDelegate BuildEntry;

        /// <summary>
        /// Invoked by EditText with the selected object, right after IsEditingText is set true;
        /// OnTouch ignores every touch until IsEditingText is set back to false.
        /// </summary>
        public delegate void SetUpViewToEditDelegate(TemplateObject obj);
        public SetUpViewToEditDelegate SetUpViewToEdit;

        /// <summary>
        /// Invoked by HandleCropWarningWhenSurfaceChanged before the per-object warnings of the new
        /// surface are toggled again.
        /// </summary>
        public delegate void TurnOffWarningDelegate();
        public TurnOffWarningDelegate TurnOffWarning;

        /// <summary>
        /// Receives an object and whether its warning should show: the crop state for text and the
        /// low-resolution state for images.
        /// </summary>
        public delegate void ToggleWarningsForSelectedTemplateObjectDelegate(TemplateObject tempObj,
            bool isVisible);
        public ToggleWarningsForSelectedTemplateObjectDelegate ToggleWarningsForSelectedTemplateObject;

        /// <summary>
        /// Invoked on every paint with the surface's text objects.
        /// </summary>
        public delegate void SetCropWarningViewDelegate(IList<TemplateObject> tempObj);
        public SetCropWarningViewDelegate SetCropWarningViews;

        /// <summary>
        /// Invoked on every paint with the surface's image objects.
        /// </summary>
        public delegate void SetLowResolutionWarningViewDelegate(IList<TemplateObject> tempObj);
        public SetLowResolutionWarningViewDelegate SetLowResolutionWarningViews;

        /// <summary>
        /// Receives the object's Id as a string; DisplayInitialPopUpMessage invokes it and carries
        /// on without waiting for the returned task.
        /// </summary>
        public delegate Task DisplayPopupWarningDelegate(string objKey);
        public DisplayPopupWarningDelegate DisplayPopupWarning;


        #region Warning Handlers
        /// <summary>
        /// Each popup shows once: the flag turns true the first time a low-resolution photo is
        /// found and stays true for the rest of the session.
        /// </summary>
        public bool IsLowResolutionWarningDisplayed = false;
        /// <summary>
        /// Set true on the first cropped-text popup; FontFamilyButtonTapped sets it back to false
        /// so a crop caused by a new font can raise the popup again.
        /// </summary>
        public bool IsCropWarningDisplayed = false;
        #endregion

        #region Template Handling

        #region Private Fields

        private ICommand _backButtonNavigationCommand { get; set; }

        private bool _hasTemplatePlaceholdersToEdit;
        /// <summary>
        /// True until InitializeMultiSurfaceBuilder completes. The *IfInitialBuild helpers and the
        /// parent and font-map setup act only while it is true, so a second initialization skips
        /// all of them.
        /// </summary>
        private bool _initialBuild = true;

        private bool _showSurfaceLabel = true;

        /// <summary>
        /// These services are resolved from App.Container once, when the view model is constructed.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly IFontCache _fontCacheService = App.Container.GetInstance<IFontCache>();
        private readonly IProjectCache _projectService = App.Container.GetInstance<IProjectCache>();
        private readonly ILoadingPageService _loadingPageService;

        /// <summary>
        /// File names swapped between the plain and the _Selected versions by
        /// SetCornerTypeOneToActive and SetCornerTypeTwoToActive to mark the active corner button.
        /// </summary>
        private readonly string _squareCornerTypePath = "squarecorner.xml";
        private readonly string _squareCornerTypePathSelected = "squarecorner_Selected.xml";

        private readonly string _roundCornerTypePath = "roundcorner.xml";
        private readonly string _roundCornerTypePathSelected = "roundcorner_Selected.xml";
        private readonly string _colorInactive = "#333333";
        private readonly string _colorActive = "#3071a9";
        /// <summary>
        /// Zero until SetDevicePixelDensity is called; passed to TemplateHelper when empty image
        /// placeholders get their text.
        /// </summary>
        private double _devicePixelDensity;
        /// <summary>
        /// Squared distance between the two touch points at the previous move. Zero means no
        /// baseline yet, and OnPressed resets it so every new touch starts a fresh pinch.
        /// </summary>
        private float _lastPinchDistance = 0;

        private ObservableRangeCollection<ProductOperationTab> _productOperationTabs;

        private bool _hasContent = false;

        private string _builderTitle;
        private CornerType _previousSelectedCornerType;
        private CornerType _selectedCornerType;
        private SKCanvasView _canvasView;
        /// <summary>
        /// Index into _selectedTheme.PageNames and Print.Templates for the surface being edited.
        /// </summary>
        private int _surfaceIndex = 0;

        /// <summary>
        /// Last position of each active touch, keyed by touch id. Entries are added on press and
        /// removed on release or cancel, so the count tells a one-finger pan from a two-finger
        /// pinch.
        /// </summary>
        private readonly Dictionary<long, SKPoint> _lastLocation = new Dictionary<long, SKPoint>();
        /// <summary>
        /// Environment.TickCount at the moment each touch id went down; OnMove waits 150 ms after
        /// it before panning.
        /// </summary>
        private readonly Dictionary<long, int> _lastTickCount = new Dictionary<long, int>();
        private ProductOperationTab _selectedProductOperationTab;
        private ContentView _multiSurfaceControlView;
        private MobilePrint _printUnderEdit = null;
        /// <summary>
        /// The template's drawing rectangle on the canvas, recomputed on every paint. Touch points
        /// are shifted by its origin into template coordinates, and highlight frames are shifted by
        /// it back onto the canvas.
        /// </summary>
        public SKRect RectBounds;
        private string _currentFontType;
        private string _templateSurfaceName;
        private string _backNavText;
        private string _forwardNavText;
        private bool _showBothNavButtons;
        private bool _showSingleNavButtons;
        private bool _showFontColorControl;
        private bool _showFontFamilyControl;
        /// <summary>
        /// Index into _selectedTheme.Types; templates receive it as a 1-based CurrentScheme.
        /// </summary>
        private int _themeColorIndex;
        private readonly ICreateTemplateFrameService _createTemplateFrameService;
        private readonly Theme _selectedTheme;
        private int _selectedFontSize;
        /// <summary>
        /// Position in FontTypeList, and in FontPaths, taken modulo the list length. It is set from
        /// IndexOf of the selected text's typeface, so it is -1 when that typeface is not listed.
        /// </summary>
        private int _fontFamilyButtonTapCount = 0;
        private int[] _fontSizes;
        private bool _isFontSizeControlVisible;
        private Command _applyCommand;
        private Command _cancelCommand;

        private ICommand _setCornerTypeToSquare;
        private ICommand _setCornerTypeToRound;
        private ICommand _cornerTypeApplyCommand;
        private ICommand _cornerTypeCancelCommand;
        private ICommand _saveTemplateCommand;
        private Bradetec.Libraries.TemplateRender.Template _currentTemplate;
        private string _entryText;

        /// <summary>
        /// Text objects of the template loaded from the first page URL, filled only by
        /// LoadTemplatesIfNull.
        /// </summary>
        private List<TemplateObject> templateTextObjects;
        private int _fontColorIndex;
        /// <summary>
        /// Decoded once in the constructor from an embedded resource; used as the mask when the
        /// corner type is Round.
        /// </summary>
        private SKBitmap _resourceBitmap;
        /// <summary>
        /// Snapshot of the canvas taken whenever surface 0 is drawn. CreatePng encodes it, and
        /// while it is null OnPainting saves the project on every paint.
        /// </summary>
        private SKImage _previewImage;
        private string _cornerTypeOneImage;
        private string _cornerTypeTwoImage;
        private string _cornerTypeOneColor;
        private string _cornerTypeTwoColor;

        /// <summary>
        /// Set true by CheckForTemplatePhotoLowResOnAppearing once it meets a photo; until then
        /// OnPainting repeats that check on each paint.
        /// </summary>
        public bool IsLowResCheckedOnAppearing;

        public readonly MultiSurfaceBuilderState MultiSurfaceBuilderState;

        /// <summary>
        /// Holds one template per surface; after navigation Template is the entry at SurfaceIndex.
        /// </summary>
        public MobilePrint Print;

        #endregion

        public bool ShowSurfaceLabel
        {
            get => _showSurfaceLabel;
            set
            {
                _showSurfaceLabel = value;
                OnPropertyChanged(nameof(ShowSurfaceLabel));
            }
        }

        public ICommand DViewOnFlowItemTappedCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the working product's attributes for the current culture. True sends the last
        /// surface straight to the review page instead of the envelope form.
        /// </summary>
        public bool SkipEnvelopePage
        {
            get
            {
                if (App.WorkingProduct.Type.Attributes.SkipEnvelopeView(App.CultureInfo.Name))
                {
                    return true;
                }
                return false;
            }
        }

        public string CornerTypeOneColor
        {
            get => _cornerTypeOneColor;
            set
            {
                _cornerTypeOneColor = value;
                OnPropertyChanged(nameof(CornerTypeOneColor));
            }
        }

        public string CornerTypeTwoColor
        {
            get => _cornerTypeTwoColor;
            set
            {
                _cornerTypeTwoColor = value;
                OnPropertyChanged(nameof(CornerTypeTwoColor));
            }
        }

        public string CornerTypeOneImage
        {
            get => _cornerTypeOneImage;
            set
            {
                _cornerTypeOneImage = value;
                OnPropertyChanged(nameof(CornerTypeOneImage));
            }
        }

        public string CornerTypeTwoImage
        {
            get => _cornerTypeTwoImage;
            set
            {
                _cornerTypeTwoImage = value;
                OnPropertyChanged(nameof(CornerTypeTwoImage));
            }
        }

        public CornerType PreviousSelectedCornerType
        {
            get => _previousSelectedCornerType;
            set
            {
                _previousSelectedCornerType = value;
                OnPropertyChanged(nameof(PreviousSelectedCornerType));
            }
        }
        public CornerType SelectedCornerType
        {
            get => _selectedCornerType;
            set
            {
                _selectedCornerType = value;
                OnPropertyChanged(nameof(SelectedCornerType));
            }
        }

        /// <summary>
        /// Compares with the number of page URLs: with three pages it is true only at index 2.
        /// </summary>
        public bool IsLastSurfaceInTheme()
        {
            return SurfaceIndex == _selectedTheme.PageUrls.Length - 1;
        }

        /// <summary>
        /// Continue shows only on a last surface that is not the first. Otherwise the label names
        /// the next page, e.g. at index 1 of 3 it formats PageNames[2].
        /// </summary>
        public void SetFrontNavButtonText()
        {
            if (SurfaceIndex != 0 && IsLastSurfaceInTheme())
            {
                ForwardNavText = AppResources.Continue;
            }
            else
            {
                ForwardNavText = string.Format(AppResources.MoveToSurface,
                    _selectedTheme.PageNames[SurfaceIndex + 1]);
            }
        }

        /// <summary>
        /// On the first surface BackNavText keeps whatever value it had.
        /// </summary>
        public void SetBackNavButtonText()
        {
            if (SurfaceIndex != 0)
            {
                BackNavText = string.Format(AppResources.MoveToSurface,
                    _selectedTheme.PageNames[SurfaceIndex - 1]);
            }
        }

        public bool HasTemplatePlaceholdersToEdit
        {
            get => _hasTemplatePlaceholdersToEdit;
            set
            {
                _hasTemplatePlaceholdersToEdit = value;
                OnPropertyChanged(nameof(HasTemplatePlaceholdersToEdit));
            }
        }

        /// <summary>
        /// The navigation-button visibility depends on the index, so their change events are raised
        /// here as well.
        /// </summary>
        public int SurfaceIndex
        {
            get => _surfaceIndex;
            set
            {
                _surfaceIndex = value;
                OnPropertyChanged(nameof(SurfaceIndex));
                OnPropertyChanged(nameof(ShowSingleNavButton));
                OnPropertyChanged(nameof(ShowBothNavButtons));
            }
        }

        /// <summary>
        /// While true, OnTouch returns at once. EditText sets it; nothing shown here sets it back
        /// to false.
        /// </summary>
        public bool IsEditingText
        {
            get;
            set;
        } = false;




        /// <summary>
        /// Read by SaveProject: when true on a later surface, the saved preview is rendered from
        /// the front surface instead of being left null.
        /// </summary>
        public bool IsThemeColorBeingChanged
        {
            get;
            set;
        } = false;

        public string EntryText
        {
            get => _entryText;
            set
            {
                _entryText = value;
                OnPropertyChanged(nameof(EntryText));
            }

        }

        /// <summary>
        /// Every assigned template gets the current colour scheme through SetCurrentScheme before
        /// listeners hear of the change.
        /// </summary>
        public Bradetec.Libraries.TemplateRender.Template Template
        {
            get => _currentTemplate;
            set
            {
                _currentTemplate = value;
                SetCurrentScheme();
                OnPropertyChanged(nameof(Template));
            }
        }

        /// <summary>
        /// The setter also runs UpdateTemplateText, which writes the colour into the selected text.
        /// Code that only needs the number writes _fontColorIndex directly to avoid that.
        /// </summary>
        public int FontColorIndex
        {
            get => _fontColorIndex;
            set
            {
                _fontColorIndex = value;
                UpdateTemplateText();
                OnPropertyChanged(nameof(FontColorIndex));
            }
        }

        public List<string> FontTypeList
        {
            get;
            set;
        }
        public ObservableRangeCollection<string> FontColorList
        {
            get;
            set;
        }

        /// <summary>
        /// Like FontColorIndex, setting this pushes the size into the selected text through
        /// UpdateTemplateText.
        /// </summary>
        public int SelectedFontSize
        {
            get => _selectedFontSize;
            set
            {
                _selectedFontSize = value;
                UpdateTemplateText();
                OnPropertyChanged(nameof(SelectedFontSize));
            }
        }

        public MobilePrint PrintUnderEdit
        {
            get => _printUnderEdit;
            set
            {
                if (SetProperty(ref _printUnderEdit, value))
                {
                    OnPropertyChanged(nameof(PrintUnderEdit));
                }
            }
        }

        /// <summary>
        /// Order matters: rebuild the font colour list for the new type, recolour the surface's
        /// texts, set the scheme on every surface in Print, then redraw. It needs Print and
        /// CanvasView to be set.
        /// </summary>
        public int ThemeColorIndex
        {
            get => _themeColorIndex;
            set
            {
                _themeColorIndex = value;
                GetFontColor();
                SetAvailableFontColorsWhenThemeIsChanged();
                UpdateTemplateSchemeForAllSurfaces(value);
                CanvasView.InvalidateSurface();
                OnPropertyChanged(nameof(ThemeColorIndex));
            }
        }

        public SKCanvasView CanvasView
        {
            get => _canvasView;
            set
            {
                _canvasView = value;
                OnPropertyChanged(nameof(CanvasView));
            }
        }

        public ICommand ContinueToNextPageCommand
        {
            get;
            protected set;
        }

        public ICommand SetActiveTabCommand
        {
            get;
            protected set;
        }

        public ICommand PaintCommand
        {
            get;
            protected set;
        }

        /// <summary>
        /// Assigning the same tab returns early. Otherwise the chosen tab turns blue with white
        /// text and every other tab turns light grey with blue text.
        /// </summary>
        public ProductOperationTab SelectedProductOperationTab
        {
            get => _selectedProductOperationTab;
            set
            {
                if (_selectedProductOperationTab == value) return;
                _selectedProductOperationTab = value;
                SelectedProductOperationTab.BackgroundColor = Color.FromHex("#3071A9");
                SelectedProductOperationTab.TextColor = Color.White;

                ProductOperationTabs.Where(x => x != SelectedProductOperationTab).ForEach(x =>
                {
                    x.BackgroundColor = Color.FromHex("#EAEAEA");
                    x.TextColor = Color.FromHex("#3071A9");
                });
                OnPropertyChanged(nameof(SelectedProductOperationTab));
            }
        }
        public string BuilderTitle
        {
            get => _builderTitle;
            set
            {
                _builderTitle = value;
                OnPropertyChanged(nameof(BuilderTitle));
            }
        }

        /// <summary>
        /// Computed from the collection, so ChangeVisibilityOfOperationTab raises its change itself
        /// after replacing the tabs.
        /// </summary>
        public int ProductOperationTabsCount => _productOperationTabs.Count;
        public ObservableRangeCollection<ProductOperationTab> ProductOperationTabs
        {
            get => _productOperationTabs;
            set
            {
                _productOperationTabs = value;
                OnPropertyChanged(nameof(ProductOperationTabs));
            }
        }

        public ICommand TouchCommand
        {
            get;
            protected set;
        }

        public ICommand TextChangedCommand
        {
            get;
            protected set;
        }

        /// <summary>
        /// The setter casts to Command, so assigning any other ICommand throws
        /// InvalidCastException.
        /// </summary>
        public ICommand ApplyCommand
        {
            get => _applyCommand;
            set
            {
                _applyCommand = (Command)value;
                OnPropertyChanged(nameof(ApplyCommand));
            }
        }

        public ICommand CancelCommand
        {
            get => _cancelCommand;
            set
            {
                _cancelCommand = (Command)value;
                OnPropertyChanged(nameof(CancelCommand));
            }
        }

        public ContentView MultiSurfaceControlView
        {
            get => _multiSurfaceControlView;
            set
            {
                _multiSurfaceControlView = value;
                OnPropertyChanged(nameof(MultiSurfaceControlView));
            }
        }

        public string CurrentFontType
        {
            get => _currentFontType;
            set
            {
                _currentFontType = value;
                UpdateTemplateText();
                OnPropertyChanged(nameof(CurrentFontType));
            }
        }

        public string TemplateSurfaceName
        {
            get => _templateSurfaceName;
            set
            {
                _templateSurfaceName = value;
                OnPropertyChanged(nameof(TemplateSurfaceName));
            }
        }
        public string BackNavText
        {
            get => _backNavText;
            set
            {
                _backNavText = value;
                OnPropertyChanged(nameof(BackNavText));
            }
        }

        public string ForwardNavText
        {
            get => _forwardNavText;
            set
            {
                _forwardNavText = value;
                OnPropertyChanged(nameof(ForwardNavText));
            }
        }

        /// <summary>
        /// Both navigation-button properties depend on this flag, so their changes are raised with
        /// it.
        /// </summary>
        public bool HasContent
        {
            get => _hasContent;
            set
            {
                _hasContent = value;
                OnPropertyChanged(nameof(HasContent));
                OnPropertyChanged(nameof(ShowBothNavButtons));
                OnPropertyChanged(nameof(ShowSingleNavButton));
            }
        }

        /// <summary>
        /// While HasContent is false, exactly one of this and ShowSingleNavButton is true. While it
        /// is true, neither is, which hides navigation while a control panel is open.
        /// </summary>
        public bool ShowBothNavButtons =>
            SurfaceIndex > 0 && !HasContent && !MultiSurfaceBuilderState.IsReviewState;

        /// <summary>
        /// True in review state or on the first surface; see ShowBothNavButtons.
        /// </summary>
        public bool ShowSingleNavButton =>
            (MultiSurfaceBuilderState.IsReviewState || SurfaceIndex == 0) && !HasContent;

        public bool ShowFontColorControl
        {
            get => _showFontColorControl;
            set
            {
                _showFontColorControl = value;
                OnPropertyChanged(nameof(ShowFontColorControl));
            }
        }

        public bool ShowFontFamilyControl
        {
            get => _showFontFamilyControl;
            set
            {
                _showFontFamilyControl = value;
                OnPropertyChanged(nameof(ShowFontFamilyControl));
            }
        }

        public bool IsFontSizeControlVisible
        {
            get => _isFontSizeControlVisible;
            set
            {
                _isFontSizeControlVisible = value;
                OnPropertyChanged(nameof(IsFontSizeControlVisible));
            }
        }

        public int[] FontSizes
        {
            get => _fontSizes;
            set
            {
                _fontSizes = value;
                OnPropertyChanged(nameof(FontSizes));
            }
        }

        public ICommand BackButtonNavigationCommand
        {
            get => _backButtonNavigationCommand;
            protected set
            {
                _backButtonNavigationCommand = value;
                OnPropertyChanged(nameof(BackButtonNavigationCommand));
            }
        }

        public ICommand SetCornerTypeToSquareCommand
        {
            get => _setCornerTypeToSquare;
            protected set
            {
                _setCornerTypeToSquare = value;
                OnPropertyChanged(nameof(SetCornerTypeToSquareCommand));
            }
        }

        public ICommand SetCornerTypeToRoundCommand
        {
            get => _setCornerTypeToRound;
            protected set
            {
                _setCornerTypeToRound = value;
                OnPropertyChanged(nameof(SetCornerTypeToRoundCommand));
            }
        }

        public ICommand CornerTypeApplyCommand
        {
            get => _cornerTypeApplyCommand;
            protected set
            {
                _cornerTypeApplyCommand = value;
                OnPropertyChanged(nameof(CornerTypeApplyCommand));
            }
        }

        public ICommand CornerTypeCancelCommand
        {
            get => _cornerTypeCancelCommand;
            protected set
            {
                _cornerTypeCancelCommand = value;
                OnPropertyChanged(nameof(CornerTypeCancelCommand));
            }
        }

        public ICommand SaveTemplateCommand
        {
            get => _saveTemplateCommand;
            protected set
            {
                _saveTemplateCommand = value;
                OnPropertyChanged(nameof(SaveTemplateCommand));
            }
        }

        /// <summary>
        /// Template is still null here, so nothing in the constructor may use a setter that reaches
        /// the template. GetFontColor writes _fontColorIndex directly for that reason.
        /// </summary>
        public MultiSurfaceProductBuilderViewModel(INavigation navigation, Theme theme,
            MultiSurfaceBuilderState multiSurfaceBuilderState, int surfaceIndex = 0)
        {
            InitializeCornerType();
            MultiSurfaceBuilderState = multiSurfaceBuilderState;
            SurfaceIndex = surfaceIndex;
            _loadingPageService = DependencyService.Get<ILoadingPageService>();
            _createTemplateFrameService = new CreateTemplateFrameService();

            // The corner mask is decoded once from the assembly's embedded resources and kept for
            // every Round paint.
            string resourceID = "Mobile.Media.roundrect0000WhiteCorner.png";
            var assembly = GetType().GetTypeInfo().Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(resourceID))
            {
                _resourceBitmap = SKBitmap.Decode(stream);
            }

            _selectedTheme = theme;
            // The surface label shows only for themes with more than one page.
            ShowSurfaceLabel = _selectedTheme.PageUrls.Length > 1;

            FontTypeList = new List<string>();
            FontColorList = new ObservableRangeCollection<string>();
            ProductOperationTabs = new ObservableRangeCollection<ProductOperationTab>();

            AddNecessaryProductOperationTabs();

            // Outside review state with at least two pages, the first forward label names page 1.
            // Otherwise it uses the builder state's single-navigation text.
            if (!MultiSurfaceBuilderState.IsReviewState && _selectedTheme.PageNames.Length > 1)
            {
                ForwardNavText = string.Format(AppResources.MoveToSurface,
                    _selectedTheme.PageNames[1]);
            }
            else
            {
                ForwardNavText = string.Format(MultiSurfaceBuilderState.MultiSurfaceNavigationSingleText);
            }

            BackButtonNavigationCommand = new Command(async () => await MoveSurfaceBack());
            SetCornerTypeToSquareCommand = new Command(async () => await SetCornerTypeToSquare());
            SetCornerTypeToRoundCommand = new Command(async () => await SetCornerTypeToRound());
            CornerTypeCancelCommand = new Command(async () => await CancelCornerTypeSelection());
            CornerTypeApplyCommand = new Command(async () => await ApplyCornerTypeSelection());
            SaveTemplateCommand = new Command(async () => await SaveTemplate());

            // The commands have to exist before the view binds to them.
            BuilderCommandsInitialization();

            // GetFontTypes has no await, so it runs to completion here even though its Task is not
            // awaited.
            GetFontTypes();
            GetFontColor();
            FontSizes = _selectedTheme.AvailableFontSize;

            // The size control shows only when the theme offers more than one size.
            IsFontSizeControlVisible = FontSizes.Count() > 1;

            SelectedCornerType = CornerType.Square;
            PreviousSelectedCornerType = CornerType.Square;
            TemplateSurfaceName = _selectedTheme.PageNames[SurfaceIndex];
        }

        /// <summary>
        /// Order matters: set object parents when a template already exists, load anything missing,
        /// and rebuild tabs only on the first run. Then select the first placeholder, apply default
        /// fonts if the builder state asks for them, switch the control, and set up font maps.
        /// Clearing _initialBuild at the end makes later calls skip all one-time steps.
        /// </summary>
        public async Task InitializeMultiSurfaceBuilder()
        {
            if (Template != null)
            {
                SetTemplateObjectsParentOnInitialBuild();
            }
            
            await LoadTemplatesIfNull();
            
            if (IsInitialBuild())
            {
                await ChangeVisibilityOfOperationTab();
            }
            SetFirstPlaceholderIfInitialBuild();

            if (MultiSurfaceBuilderState.IsInitialLoadOfTemplateTextPropertyRequired)
            {
                SetFontDefaultFontPropertiesForAllSurfacesIfInitialBuild();
            }

            ChangeControlForSelectedObjIfInitialBuild();

            // A missing path map on the current template triggers map setup for every surface, and
            // the in-memory fonts follow from those maps.
            if (Template.FontFilePathMap == null)
            {
                SetFontFileMap_OninitialBuild();
            }

            if (Template.FontFileSKTypefaceMap == null)
            {
                SetThemeFontsInMemory_OnInitialBuild();
            }
            
            _initialBuild = false;
        }

        /// <summary>
        /// A null object counts as not empty. An image is empty without a Photo, a text when
        /// UserText is null, and every other type is never empty.
        /// </summary>
        public bool IsContainerEmpty(TemplateObject templateObject)
        {
            if (templateObject == null)
            {
                return false;
            }

            switch (templateObject.Type)
            {
                case ObjectType.TOT_IMAGE:
                    var tImage = (TemplateImage)templateObject;
                    return tImage.Photo == null;

                case ObjectType.TOT_TEXT:
                    var tText = (TemplateText)templateObject;
                    return tText.UserText == null;
                    
            }
            return false;
        }

        private void SetFontDefaultFontPropertiesForAllSurfacesIfInitialBuild()
        {
            if (_initialBuild)
            {
                SetFontPropertiesForTemplateTextForAllSurfaces();
            }
            
        }

        private void SetFirstPlaceholderIfInitialBuild()
        {
            if (_initialBuild)
            {
                SetFirstPlaceHolderAsSelectedObject();
            }
        }

        private void ChangeControlForSelectedObjIfInitialBuild()
        {
            if (_initialBuild)
            {
                ChangeTheControlForSelectedObj();
            }
        }

        /// <summary>
        /// Returns early only when both Template and Print are set; if either is missing, both are
        /// reloaded from scratch.
        /// </summary>
        private async Task LoadTemplatesIfNull()
        {
            if (Template != null && Print != null)
            {
                return;
            }

            templateTextObjects = new List<TemplateObject>();

            // The first page URL becomes Template, and ViewModel.SetupTemplate builds the Print
            // around it. Both loads run on worker threads.
            Template = await Task.Run(async () => await TemplateHelper.LoadJsonFromURL(_selectedTheme.PageUrls[0]));
            Print = await Task.Run(
                async () => await ViewModel.SetupTemplate(App.WorkingProduct, Template)
            );
            Print.ProductThemeDescription = _selectedTheme.Name;
            Print.ProductThemeSkuModifier = _selectedTheme.SkuModifier;
            // strips out the textholder objects from the template
            templateTextObjects = Template.GetObjectByType(ObjectType.TOT_TEXT);

            // Every page URL after the first is loaded and appended to Print.Templates, in theme
            // order.
            if (_selectedTheme.PageUrls.Length != 0)
            {
                foreach (var page in _selectedTheme.PageUrls)
                {
                    // The check compares URL strings, so any later entry equal to the first URL is
                    // skipped as well.
                    if (page == _selectedTheme.PageUrls.First())
                    {
                        continue;
                    }
                    Print.Templates.Add(await TemplateHelper.LoadJsonFromURL(page));
                }

                // This Guid becomes the ProjectId when SaveProject stores the project.
                Print.Templates.First().Id = System.Guid.NewGuid();
            }

            // Each text on every surface gets the product's DefaultUserText description for the
            // current culture.
            foreach (var template in Print.Templates)
            {
                foreach (TemplateText templateText in template.GetObjectByType(ObjectType.TOT_TEXT))
                {
                    TemplateHelper.SetDefaultUserText(templateText,
                        App.WorkingProduct.Type.GetDescription("DefaultUserText",
                            App.CultureInfo.Name.ToString()));
                }
            }
        }

        /// <summary>
        /// Tabs are chosen from the theme's counts, in the order Photo, Design, Text.
        /// ChangeVisibilityOfOperationTab later rebuilds them from the actual surface in the same
        /// order.
        /// </summary>
        private void AddNecessaryProductOperationTabs()
        {
            if (!ThemeHasZeroPhotos())
                ProductOperationTabs.Add(ProductOperationTab.CreatePhotoOperationTab(AppResources.Photo));

            if (!HasSingleDesign())
            {
                ProductOperationTabs.Add(ProductOperationTab.CreateDesignOperationTab(AppResources.Design));
            }

            if (!ThemeHasZeroTextPlaceholders())
                ProductOperationTabs.Add(ProductOperationTab.CreateTextOperationTab(AppResources.Text));
        }
        /// <summary>
        /// Public so the view can rebuild the commands. Each async handler is wrapped in a Command,
        /// so any exception surfaces on the UI thread.
        /// </summary>
        public void BuilderCommandsInitialization()
        {
            DViewOnFlowItemTappedCommand =
                new Command(async () => await OnFlowItemTapped());
            ContinueToNextPageCommand =
                new Command(async () => await SetupNextPage());
            PaintCommand =
                new Command<SKPaintSurfaceEventArgs>(async (SKPaintSurfaceEventArgs e) => await OnPainting(e));
            TouchCommand = new Command<SKTouchEventArgs>(OnTouch);

            CancelCommand = new Command(async () => await CancelUserControl());
            // The command parameter is cast to ProductOperation, so the view must pass that enum.
            ApplyCommand = new Command<object>(async (productTab) => await ApplyUserControl((ProductOperation)productTab));
        }

        #endregion

        #region TemplateEdit

        /// <summary>
        /// Runs on every surface invalidation: clear, fit the template to the canvas, render, make
        /// sure something is selected, and draw. It then refreshes warnings and entries through the
        /// delegates, checks photo resolution until that has been done once, and saves while there
        /// is no preview snapshot.
        /// </summary>
        private async Task OnPainting(SKPaintSurfaceEventArgs e)
        {
            var surface = e.Surface;
            var canvas = surface.Canvas;
            canvas.Clear();

            if (Template != null)
            {
                RectBounds = GetDestinationRect(canvas);
                // The device resolution must follow RectBounds before Render, or the bitmap would
                // not match the destination size.
                Template.SetDeviceRes(RectBounds, true);

                Template.Dirty = true;
                Template.Render(true, false);
                if (Template.SelectedObject == null)
                {
                    SetFirstPlaceHolderAsSelectedObject();
                }

                DrawOnCanvas(canvas, surface);

                SetCropWarningViews?.Invoke(Template.GetObjectByType(ObjectType.TOT_TEXT));

                SetLowResolutionWarningViews?.Invoke(Template.GetObjectByType(ObjectType.TOT_IMAGE));

                BuildEntry?.Invoke(Template.GetObjectByType(ObjectType.TOT_TEXT));

                if (!IsLowResCheckedOnAppearing)
                {
                    await CheckForTemplatePhotoLowResOnAppearing();
                }

                if (_previewImage == null)
                {
                    await SaveProject();
                }
            }
        }

        /// <summary>
        /// The snapshot for the preview is taken after the template and the corner mask are drawn
        /// but before the frames, so saved previews show no selection or warning borders.
        /// </summary>
        private void DrawOnCanvas(SKCanvas canvas, SKSurface surface)
        {
            DrawCornertype(canvas);

            if (_surfaceIndex == 0)
            {
                _previewImage = surface.Snapshot();
            }

            HighlightSelectedObject(canvas);

            HighlightEmptyObjectIfPlaceholderIsEmpty(canvas);
        }

        private void HighlightEmptyObjectIfPlaceholderIsEmpty(SKCanvas canvas)
        {
            if (HasTemplatePlaceholdersToEdit)
            {
                HighlightEmptyObjects(canvas);
            }
        }

        /// <summary>
        /// Corner type is stored per template, so each surface keeps its own shape.
        /// </summary>
        private void DrawCornertype(SKCanvas canvas)
        {
            if (Template.CurrentCornerType == CornerType.Round)
            {
                DrawTemplateWithMask(canvas, RectBounds, _resourceBitmap, SKBlendMode.Xor);
            }
            else
            {
                DrawTemplateWithoutMask(canvas, RectBounds);
            }
        }

        private void DrawTemplateWithoutMask(SKCanvas canvas, SKRect rect)
        {
            canvas.DrawBitmap(Template.Image, Template.GetShowRect(), rect);
        }

        /// <summary>
        /// The mask bitmap is drawn first, then the template with the given blend mode. With Xor,
        /// pixels where both are opaque turn transparent, and each keeps its colour only where the
        /// other is transparent.
        /// </summary>
        private void DrawTemplateWithMask(SKCanvas canvas, SKRect rect, SKBitmap bitmap, SKBlendMode blendMode)
        {
            SKPaint paint = new SKPaint();

            canvas.DrawBitmap(bitmap, rect, paint);

            paint.BlendMode = blendMode;
            canvas.DrawBitmap(Template.Image, Template.GetShowRect(), rect, paint);
        }

        /// <summary>
        /// Red frames mark every photo or text that TemplateHelper reports as missing on this
        /// surface.
        /// </summary>
        private  void HighlightEmptyObjects(SKCanvas canvas)
        {
            var red = new SKColor(211, 32, 41);
            foreach (var templateObject in TemplateHelper.CheckForMissingPhotoAndText(Template))
            {
                CreateTemplateRectangle(templateObject, canvas, red);
            }
        }

        private void HighlightSelectedObject(SKCanvas canvas)
        {
            foreach (TemplateObject tempObj in Template.Objects)
            {
                if (tempObj.Type == ObjectType.TOT_IMAGE || tempObj.Type == ObjectType.TOT_TEXT)
                {
                    if (Template.SelectedObject == tempObj)
                    {
                        CreateTemplateRectangle(tempObj, canvas, GetTemplateObjectBorderColor());
                    }
                }
            }
        }

        /// <summary>
        /// White borders on dark colour types, blue ones otherwise, so the frame stays visible.
        /// </summary>
        private SKColor GetTemplateObjectBorderColor()
        {
            var borderColor = _selectedTheme.Types[ThemeColorIndex].DarkColoredTheme
                ? new SKColor(255, 255, 255)
                : new SKColor(48, 113, 169);
            return borderColor;
        }

        /// <summary>
        /// Shifts the object's template-space pixel rect by the canvas offset and subtracts the
        /// thickness from each side. The left and top edges move out while the right and bottom
        /// edges move in. Example: rect (100,100,300,200) with RectBounds at (10,50) gives
        /// (80,130,295,235).
        /// </summary>
        private void
            CreateTemplateRectangle(TemplateObject templateObject, SKCanvas canvas, SKColor color)
        {
            var rectToHighlight = templateObject.GetPixelRect();
            var thickness = new Thickness(30, 20, 15, 15);

            var xDif = RectBounds.Left;
            var yDif = RectBounds.Top;
            SKRect rect = new SKRect(
                rectToHighlight.Left + xDif - (float)thickness.Left,
                rectToHighlight.Top + yDif - (float)thickness.Top,
                rectToHighlight.Right + xDif - (float)thickness.Right,
                rectToHighlight.Bottom + yDif - (float)thickness.Bottom);
            _createTemplateFrameService.CreateFrame(templateObject, canvas, color, rect, 5);
        }

        /// <summary>
        /// Only an image that already has a Photo is loaded; empty ones are left alone.
        /// </summary>
        private async Task SetBitmapOfTemplateImage(TemplateImage templateImage)
        {
            if (templateImage.Photo != null)
            {
                await templateImage.LoadPhoto();
            }
        }

        /// <summary>
        /// Photos are preferred when the surface has a photo placeholder. Font properties are only
        /// loaded on the text path, which needs a text placeholder to exist.
        /// </summary>
        private TemplateObject SetFirstPlaceHolderAsSelectedObject()
        {
            if (!ThemeHasZeroPhotos() && Template.GetFirstImagePlaceholder() != null)
            {
                TemplateObject templateImageObject = Template.GetFirstImagePlaceholder();
                Template.ChangeSelectedObject(templateImageObject);
                return templateImageObject;
            }

            // Reached when the theme has no photos or the surface has no image placeholder; the
            // font fields are then filled from this text.
            TemplateObject templateText = Template.GetFirstTextPlaceholder();
            Template.ChangeSelectedObject(templateText);

            GetFontPropertiesOfSelectedTemplateText();

            return templateText;
        }

        /// <summary>
        /// Only a selected image with a Photo reacts, and only while the finger is in contact. One
        /// active touch pans the crop; two active touches zoom.
        /// </summary>
        private void OnMove(SKTouchEventArgs e)
        {
            if (Template.SelectedObject == null || Template.SelectedObject.Type != ObjectType.TOT_IMAGE)
            {
                return;
            }

            if (e.InContact)
            {
                TemplateImage photoObj = (TemplateImage)Template.SelectedObject;
                if (photoObj.Photo == null)
                {
                    return;
                }

                // Panning starts only 150 ms after the press. The offset is the previous position
                // minus the current one, as a fraction of the object's size times 10000. Example:
                // a 50 px move to the left in a 200 px wide rect gives X = 2500.
                if (_lastLocation.Count() == 1)
                {
                    int lastTickCount = _lastTickCount[e.Id];
                    if (Environment.TickCount - lastTickCount > 150)
                    {
                        var rect = Template.SelectedObject.GetPixelRect();
                        var location = e.Location;
                        var delta = _lastLocation[e.Id] - location;
                        var moveAmount = new TemplateSize(
                            (delta.X / rect.Width) * 10000,
                            (delta.Y / rect.Height) * 10000);
                        photoObj.MoveCrop(moveAmount);
                    }
                }
                else if (_lastLocation.Count == 2)
                {
                    SKPoint p1 = _lastLocation.ElementAt(0).Value;
                    SKPoint p2 = _lastLocation.ElementAt(1).Value;

                    SKPoint delta = p1 - p2;
                    float pinchDistance = delta.X * delta.X + delta.Y * delta.Y;
                    if (_lastPinchDistance != 0)
                    {
                        float scale = pinchDistance / _lastPinchDistance;
                        photoObj.ScaleZoom(scale);
                        ToggleWarningsForSelectedTemplateObject?.Invoke(Template.SelectedObject,
                            IsLowResolution(photoObj));
                    }
                    _lastPinchDistance = pinchDistance;
                }

                // Stored after the delta is computed, so the next move measures from this point.
                _lastLocation[e.Id] = e.Location;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The hit point is moved into template coordinates by subtracting the canvas offset.
        /// DoEdits is async void, so the press handling continues without waiting for any
        /// navigation it starts.
        /// </summary>
        private void OnPressed(SKTouchEventArgs e)
        {
            _lastLocation[e.Id] = e.Location;
            _lastTickCount[e.Id] = Environment.TickCount;

            SKPoint pointHitTest = e.Location - RectBounds.Location;

            DoEdits(GetSelectedObject(pointHitTest), pointHitTest);

            _lastPinchDistance = 0;
            e.Handled = true;
        }

        public List<TemplateObject> GetTemplateTextObjects()
        {
            return templateTextObjects;
        }

        /// <summary>
        /// Dropping the touch id keeps the count in _lastLocation accurate for telling pan from
        /// pinch.
        /// </summary>
        private void OnReleased(SKTouchEventArgs e)
        {
            _lastLocation.Remove(e.Id);
            _lastTickCount.Remove(e.Id);
            e.Handled = true;
        }

        private void OnCancelled(SKTouchEventArgs e)
        {
            _lastLocation.Remove(e.Id);
            _lastTickCount.Remove(e.Id);
        }

        /// <summary>
        /// Touches are ignored without a template or while text is being edited. Any action type
        /// other than the four handled ones throws ArgumentOutOfRangeException. After each handled
        /// action the canvas is redrawn, and the follow-up depends on what is now selected.
        /// </summary>
        private void OnTouch(SKTouchEventArgs e)
        {
            if (Template == null) return;
            if (IsEditingText) return;
            switch (e.ActionType)
            {
                case SKTouchAction.Pressed:
                    OnPressed(e);
                    break;

                case SKTouchAction.Moved:
                    OnMove(e);
                    break;

                case SKTouchAction.Released:
                    OnReleased(e);
                    break;

                case SKTouchAction.Cancelled:
                    OnCancelled(e);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            RefreshCanvas();

            if (Template.SelectedObject == null)
            {
                return;
            }

            if (Template.SelectedObject.Type == ObjectType.TOT_TEXT)
            {
                // Pressing a text whose entry is still empty opens the text editor straight away.
                if (e.ActionType == SKTouchAction.Pressed)
                {
                    if (string.IsNullOrEmpty(EntryText))
                    {
                       
                        EditText();
                        
                    }
                }
            }
            else if (Template.SelectedObject.Type == ObjectType.TOT_IMAGE)
            {
                TemplateImage photoObj = Template.SelectedObject as TemplateImage;
                // The resolution check runs on release, so a pinch is judged once the fingers
                // lift, and the popup appears once per session.
                if (IsLowResolutionWarningDisplayed == false &
                    e.ActionType == SKTouchAction.Released)
                {
                    if (photoObj.Photo != null)

                    {
                        if (IsLowResolution(photoObj))
                        {
                            IsLowResolutionWarningDisplayed = true;
                            DisplayInitialPopUpMessage(photoObj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marshals the invalidation to the main thread, so touch handlers may call it from any
        /// thread.
        /// </summary>
        public void RefreshCanvas()
        {
            if (CanvasView != null)
            {
                Device.BeginInvokeOnMainThread(() => { CanvasView.InvalidateSurface(); });
            }
        }

        public bool ThemeHasZeroPhotos()
        {
            return _selectedTheme.NumberOfPhotos == 0;
        }

        public bool ThemeHasZeroTextPlaceholders()
        {
            return _selectedTheme.NumberOfTextPlaceholders == 0;
        }

        /// <summary>
        /// Only a theme with exactly one corner type and one colour type counts as a single design;
        /// that removes the Design tab.
        /// </summary>
        public bool HasSingleDesign()
        {
            
            return _selectedTheme.CornerType.Length == 1  && _selectedTheme.Types.Length ==1 ;
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the selection is not text.
        /// </summary>
        public int GetPreviousFontColorIndex()
        {
            if (GetSelectedTemplateObject() is TemplateText tText
                && tText.Type == ObjectType.TOT_TEXT)
            {
                return tText.CurrentFontColorIndex;
            }

            return 0;
        }

        /// <summary>
        /// A tap outside every placeholder gives null and changes nothing. Otherwise the object is
        /// selected and the matching tab is shown. An image that already holds a photo stays
        /// selected for panning without opening the picker. An empty image opens ImageSourcePage,
        /// and a text loads its values into the font controls.
        /// </summary>
        public async void DoEdits(TemplateObject Object, SKPoint point)
        {
            if (Object == null) return;
            Template.ChangeSelectedObject(Object);
            ChangeTheControlForSelectedObj();
            if (Template.SelectedObject.Type == ObjectType.TOT_IMAGE)
            {
                if (((TemplateImage)Template.SelectedObject).Photo != null &&
                    Template.SelectedObject.Placeholder) return;

                if (Template.SelectedObject.Contains(point))
                {
                    // The image is kept on App so the photo flow can check its resolution after
                    // the picker returns.
                    App.MultSurfaceProductTemplateImageForLowResChecking =
                        (TemplateImage)Template.SelectedObject;
                    await Navigation.PushAsync(new ImageSourcePage(ChoosePhotoActions.ChoosePhotosForMultiSurfaceProduct));
                }
            }
            else if (Template.SelectedObject.Type == ObjectType.TOT_TEXT)
            {
                if (Template.SelectedObject.Contains(point))
                {
                    GetFontPropertiesOfSelectedTemplateText();
                    ChangeControlView();
                }
            }
        }

        /// <summary>
        /// The default size is the middle entry: index 2 of 5 sizes, the upper middle (index 2) of
        /// 4, index 0 of 1. Assigning through the properties also runs UpdateTemplateText on the
        /// selected text.
        /// </summary>
        private void SetFontPropertiesForTemplateTextForAllSurfaces()
        {
            int fontSizeIndex = FontSizes.Count() == 1 ? 0 : FontSizes.Count() / 2;
            SelectedFontSize = FontSizes[fontSizeIndex];
            GetTemplateTextObjects().ForEach(t => SetFontPropertyForTemplateText(t as TemplateText));
        }

        /// <summary>
        /// Each text keeps its own stored colour index, looked up in the palette of the current
        /// colour type.
        /// </summary>
        private void SetFontPropertyForTemplateText(TemplateText templateText)
        {
            string[] availableFontColors = _selectedTheme.Types[ThemeColorIndex].AvailableFontColors;
            FontColorIndex = templateText.CurrentFontColorIndex;
            templateText.SetFontColor(availableFontColors[FontColorIndex]);
        }

        /// <summary>
        /// Recolours only the texts of the current surface, mapping each stored index into the new
        /// type's palette. Afterwards _fontColorIndex holds the last text's index.
        /// </summary>
        private void SetAvailableFontColorsWhenThemeIsChanged()
        {
            IList<TemplateObject> tTextObjs =
                Template.GetObjectByType(ObjectType.TOT_TEXT);

            foreach (TemplateObject tObj in tTextObjs)
            {
                TemplateText tText = tObj as TemplateText;
                string[] availableFontColors = _selectedTheme.Types[ThemeColorIndex].AvailableFontColors;
                // The backing field, so that the selected text object keeps its own colour, size and font.
                _fontColorIndex = tText.CurrentFontColorIndex;
                tText.SetFontColor(availableFontColors[_fontColorIndex]);
            }
        }

        /// <summary>
        /// Reads into backing fields so the setters do not write the values straight back into the
        /// text. A typeface missing from FontTypeList gives a tap count of -1. EntryText goes
        /// through its property so the bound entry shows the text.
        /// </summary>
        private void GetFontPropertiesOfSelectedTemplateText()
        {
            TemplateText templateText = (TemplateText)Template.SelectedObject;
            _fontColorIndex = templateText.CurrentFontColorIndex;
            _selectedFontSize = Convert.ToInt32(templateText.FontSize);
            _fontFamilyButtonTapCount = FontTypeList.IndexOf(templateText.Typeface);
            _currentFontType = templateText.Typeface;
            EntryText = templateText.UserText;
        }

        public TemplateObject GetSelectedTemplateObject()
        {
            return Template.SelectedObject;
        }

        /// <summary>
        /// Navigation is blocked while any photo or text is missing. The flag then makes the next
        /// paint draw red frames around the empty objects.
        /// </summary>
        private async Task SetupNextPage()
        {
            if (HasPlaceholdersToEdit())
            {
                DisplayMissingTemplateObjectWarning();
                HasTemplatePlaceholdersToEdit = true;
            }
            else
            {
                HasTemplatePlaceholdersToEdit = false;
                await GoToNextSurface();
            }

            CanvasView.InvalidateSurface();
        }

        /// <summary>
        /// The project is saved before the surface changes, so the surface being left is stored.
        /// </summary>
        private async Task GoToNextSurface()
        {
            if (_selectedTheme.Name == null)
            {
                _selectedTheme.Name = _selectedTheme.Name;
            }
            Print.ThemeName = _selectedTheme.Name;
            
            await SaveProject();
            
            if (SurfaceIndex < Print.Templates.Count - 1)
            {
                // The prefix increment changes SurfaceIndex, and raises its change events, before
                // the next template is picked.
                Template = Print.Templates[++SurfaceIndex];
                
                //Sets retangle rect onto selected holder 
                SetFirstPlaceHolderAsSelectedObject();
                //Change the view to what the object requires
                await ChangeVisibilityOfOperationTab();
                ChangeTheControlForSelectedObj();
                HandleCropWarningWhenSurfaceChanged();

                TemplateSurfaceName = _selectedTheme.PageNames[SurfaceIndex];
                CanvasView.InvalidateSurface();
                SetFrontNavButtonText();
                SetBackNavButtonText();
            }
            else
            {
                // After the last surface, the thumbnail is cut from the first template's image
                // before the next page is pushed.
                Print.CroppedThumbnailBytes = await ViewModel.GetCroppedThumbnailBytes(Print.Templates[0].Image);

                if (!SkipEnvelopePage)
                {
                    await SetUpEnvelopePage(Print);
                }
                else
                {
                    await Navigation.PushAsync(new MultiSurfaceProductReviewPage(_selectedTheme, Print, MultiSurfaceBuilderState.Edit));
                }
            }
        }

        private async Task SetUpEnvelopePage(MobilePrint print)
        {
            await Navigation.PushAsync(new EnvelopeForm(_selectedTheme, print,MultiSurfaceBuilderState));
        }

        /// <summary>
        /// The edited template is written back into Print at its index before saving, and the
        /// review page opens at this surface.
        /// </summary>
        private async Task SaveTemplate()
        {
            Print.Templates[SurfaceIndex] = Template;
            Print.CardHasBeenEditedFromReviewPhase = true;
            await SaveProject();
            await Navigation.PushAsync(new MultiSurfaceProductReviewPage(_selectedTheme, Print,MultiSurfaceBuilderState.Edit, SurfaceIndex));
        }

        /// <summary>
        /// Does nothing without a Print. The preview comes from the surface-0 snapshot. On later
        /// surfaces it is either rendered fresh from the front template, when the theme colour is
        /// changing, or set to null.
        /// </summary>
        public async Task SaveProject(){
            if (Print == null)
            {
                return;
            }
            SKData png = CreatePng();
            _selectedTheme.SelectedThemeColorIndex = ThemeColorIndex;
            var project = new SavedProjectTemplate
            {
                CreationDate = Print.CreationDate,
                Product = Print,
                ProjectId = Print.Templates.First().Id,
                Theme = _selectedTheme,
                PreviewImage = png.ToArray()
            };

            if (SurfaceIndex != 0)
            {
                if (IsThemeColorBeingChanged)
                {
                    Bradetec.Libraries.TemplateRender.Template frontSurface = Print.Templates.First();
                    frontSurface.Render(true, false);
                    // The front surface is rendered, encoded as JPEG at quality 90, decoded, and
                    // encoded again with SKImage's default encoder.
                    Stream st = frontSurface.Encode(SKEncodedImageFormat.Jpeg, 90,true);
                    project.PreviewImage = SKImage.FromEncodedData(st).Encode().ToArray();
                }
                else
                {
                    project.PreviewImage = null;
                }
            }
            await _projectService.SaveProject(project);
            // The path the project service sets is copied to Print only from the first surface.
            if (SurfaceIndex == 0 && project.PreviewPath != null)
            {
                Print.PreviewPath = project.PreviewPath;
            }
        }

        /// <summary>
        /// With no snapshot yet, a blank image the size of the canvas is encoded instead.
        /// </summary>
        private SKData CreatePng()
        {
            SKData data = null;
            if (_previewImage == null)
            {
                data = SKImage.Create(new SKImageInfo((int)_canvasView.CanvasSize.Width,
                    (int)_canvasView.CanvasSize.Height)).Encode();
            }
            else
            {
                data = _previewImage.Encode();
            }
            return data;
        }

        /// <summary>
        /// Saves even on the first surface; only a later surface then steps back and refreshes
        /// selection, tabs, warnings and labels.
        /// </summary>
        private async Task MoveSurfaceBack()
        {
            await SaveProject();
            if (SurfaceIndex > 0)
            {
                Template = Print.Templates[--SurfaceIndex];
                SetFirstPlaceHolderAsSelectedObject();
                await ChangeVisibilityOfOperationTab();
                ChangeTheControlForSelectedObj();
                HandleCropWarningWhenSurfaceChanged();

                TemplateSurfaceName = _selectedTheme.PageNames[SurfaceIndex];
                CanvasView.InvalidateSurface();
                SetFrontNavButtonText();
                SetBackNavButtonText();
            }
        }
        #endregion

        #region CONTROL VIEW LOGIC

        #region CornerTypeManipulation

        /// <summary>
        /// The previous type is kept so cancel can restore it. The current template takes the new
        /// type at once so the canvas can preview it.
        /// </summary>
        private async Task SetCornerTypeToSquare()
        {
            PreviousSelectedCornerType = SelectedCornerType;
            SelectedCornerType = CornerType.Square;
            SetCornerTypeOneToActive();
            Template.CurrentCornerType = SelectedCornerType;
            CanvasView.InvalidateSurface();
        }

        private async Task SetCornerTypeToRound()
        {
            PreviousSelectedCornerType = SelectedCornerType;
            SelectedCornerType = CornerType.Round;
            SetCornerTypeTwoToActive();
            Template.CurrentCornerType = SelectedCornerType;
            CanvasView.InvalidateSurface();
        }

        private void InitializeCornerType()
        {
            SetCornerTypeOneToActive();
        }

        /// <summary>
        /// Saving makes the previewed corner type part of the stored project.
        /// </summary>
        private async Task ApplyCornerTypeSelection()
        {
            Template.CurrentCornerType = SelectedCornerType;
            await SaveProject();

            ChangeControlView();
        }

        /// <summary>
        /// Restores only the button images and colours to the type chosen before this change.
        /// </summary>
        public void ResetStateOfCornerType()
        {
            if (PreviousSelectedCornerType == CornerType.Round)
            {
                SetCornerTypeTwoToActive();
            }
            else
            {
                SetCornerTypeOneToActive();
            }
        }

        public void SetCornerTypeOneToActive()
        {
            CornerTypeOneImage = _squareCornerTypePathSelected;
            CornerTypeTwoImage = _roundCornerTypePath;
            CornerTypeOneColor = _colorActive;
            CornerTypeTwoColor = _colorInactive;
        }

        public void SetCornerTypeTwoToActive()
        {
            CornerTypeOneImage = _squareCornerTypePath;
            CornerTypeTwoImage = _roundCornerTypePathSelected;
            CornerTypeOneColor = _colorInactive;
            CornerTypeTwoColor = _colorActive;
        }

        /// <summary>
        /// Puts the template's corner type back to the previous one and closes the panel.
        /// </summary>
        private async Task CancelCornerTypeSelection()
        {
            ResetStateOfCornerType();

            Template.CurrentCornerType = PreviousSelectedCornerType;

            HasContent = false;
           
            ChangeControlView();
        }

        #endregion
        /// <summary>
        /// CONTROLY VIEW APPLY CLICK >><< CANCEL CLICK 
        /// </summary>
        private async Task CancelUserControl()
        {
            try
            {
                HasContent = false;
                ChangeControlView();
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    {"Error", "ChangeSizeView::CancelButton_Clicked"}
                });
            }
        }

        private async Task ApplyUserControl(ProductOperation tab)
        {
            try
            {
                switch (tab)
                {
                    case ProductOperation.ThemeColor:
                        break;
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    {"Error", "ChangeSizeView::ContinueButton_Clicked"}
                });
            }
        }

        /// <summary>
        /// The point must already be in template coordinates; OnPressed supplies it that way.
        /// </summary>
        public TemplateObject GetSelectedObject(SKPoint pointHitTest)
        {
            return Template.GetObjectIfPlaceHolder(pointHitTest);
        }

        /// <summary>
        /// Copies every font control value into the selected text, then redraws and updates the
        /// crop warning. Any other selection returns at once.
        /// </summary>
        public async Task UpdateTemplateText()
        {
            if (Template.SelectedObject.Type != ObjectType.TOT_TEXT)
            {
                return;
            }
            bool isWarningVisible = false;
            TemplateText templateText = (TemplateText)Template.SelectedObject;
            templateText.SetCurrentFontColorIndex(FontColorIndex);
            string[] availableFontColors = _selectedTheme.Types[ThemeColorIndex].AvailableFontColors;
            templateText.SetFontColor(availableFontColors[FontColorIndex]);
            
            templateText.SetFontSize(_selectedFontSize);
            // A typeface missing from FontTypeList (tap count -1) keeps its font file.
            if (_selectedTheme.FontPaths != null && _selectedTheme.FontPaths.Count() != 0 && _fontFamilyButtonTapCount >= 0)
            {
                string fontFilePath =
                    _selectedTheme.FontPaths[_fontFamilyButtonTapCount % FontTypeList.Count];
                templateText.FontFile = Path.GetFileName(fontFilePath);
            }

            templateText.SetFontTypeface(CurrentFontType);
            // A null EntryText leaves the text's current user text in place.
            if (EntryText != null)
            {
                templateText.SetUserText(EntryText);
            }

            isWarningVisible = templateText.IsTextCropped();
            CanvasView?.InvalidateSurface();
            ToggleWarningsForSelectedTemplateObject?.Invoke(Template.SelectedObject, isWarningVisible);
            if (Template.SelectedObject.Type == ObjectType.TOT_TEXT)
            {
                if (IsCropWarningDisplayed == false)
                {
                    if (isWarningVisible)
                    {
                        IsCropWarningDisplayed = true;
                        DisplayInitialPopUpMessage(Template.SelectedObject);
                    }  
                }
            }
        }

        /// <summary>
        /// With nothing selected, this looks for a tab for ObjectType.TOT_DONTCARE. The control view
        /// changes only when a tab for the type exists.
        /// </summary>
        public void ChangeTheControlForSelectedObj()
        {
            ObjectType selectedObjectType = Template.SelectedObject == null
                ? ObjectType.TOT_DONTCARE
                : Template.SelectedObject.Type;

            // The first tab for the selection's type is chosen, and the control view is rebuilt
            // for it.
            if (ProductOperationTabs.Any(x => x.OperationForObjectType == selectedObjectType))
            {
                var matchingTab = ProductOperationTabs.Where(x => x.OperationForObjectType == selectedObjectType).First();
                ChangeSelectedProductOperationTab(matchingTab);
                ChangeControlView();
            }
        }

        public void ChangeSelectedProductOperationTab(ProductOperationTab newSelectedTab)
        {
            SelectedProductOperationTab = newSelectedTab;
        }

        /// <summary>
        /// Tapping the tab that already matches the selection does nothing. Otherwise the first
        /// placeholder of that type is selected; for TOT_DONTCARE tabs non-placeholder objects also
        /// qualify.
        /// </summary>
        private async Task OnFlowItemTapped()
        {
            if (Template.SelectedObject != null &&
                SelectedProductOperationTab.OperationForObjectType == Template.SelectedObject.Type)
            {
                return;
            }

            // The panel for the newly tapped tab is built before the selection moves.
            ChangeControlView();
            

            if (Template.Objects.Any(x => x.Type == SelectedProductOperationTab.OperationForObjectType))
            {
                // Falls back to the current selection when no object qualifies, e.g. an image tab
                // on a surface whose only images are not placeholders.
                var objForTappedControl = Template.Objects.Where(x => 
                    (x.Placeholder || SelectedProductOperationTab.OperationForObjectType == ObjectType.TOT_DONTCARE) 
                    && x.Type == SelectedProductOperationTab.OperationForObjectType).FirstOrDefault() ?? Template.SelectedObject;

                Template.ChangeSelectedObject(objForTappedControl);
            }

            if (SelectedProductOperationTab.OperationForObjectType.Equals(ObjectType.TOT_TEXT))
            {
                // The Text tab always selects the surface's first text placeholder, whichever text
                // was selected before.
                Template.ChangeSelectedObject(Template.GetFirstTextPlaceholder());
                GetFontPropertiesOfSelectedTemplateText();
                // Rebuilt now that the text's values are read, so the font panels start from them.
                ChangeControlView();
                if (string.IsNullOrEmpty(EntryText))
                {
                    EditText();
                }
            }

            CanvasView.InvalidateSurface();
        }

        /// <summary>
        /// HasContent is always cleared first, which shows navigation again. A new
        /// BuilderControlsView bound to this view model replaces the panel on each call.
        /// </summary>
        public void ChangeControlView()
        {
            HasContent = false;
            if (SelectedProductOperationTab == null)
            {
                return;
            }

            var builderControlsView = new BuilderControlsView(SelectedProductOperationTab.Operations);
            builderControlsView.GetSelectedTheme += GetTheTheme;
            builderControlsView.BindingContext = this;
            MultiSurfaceControlView = builderControlsView;

            // The colour panel needs more than one font colour and a tab with a text operation. In
            // either visible branch the size row follows IsFontSizeControlVisible.
            if (ShowFontColorControl &&
                (SelectedProductOperationTab.Operations
                     .Contains(ProductOperation.EditText) ||
                 SelectedProductOperationTab.Operations
                     .Contains(ProductOperation.FontFamily) || 
                 SelectedProductOperationTab.Operations
                    .Contains(ProductOperation.FontSize)))
            {
                builderControlsView.FontColorStack.IsVisible = true;
                builderControlsView.FontSizeStack.IsVisible = IsFontSizeControlVisible;
            }
            else
            {
                builderControlsView.FontColorStack.IsVisible = false;
            }

            if (ShowFontFamilyControl &&
                (SelectedProductOperationTab.Operations
                     .Contains(ProductOperation.EditText) ||
                 SelectedProductOperationTab.Operations
                     .Contains(ProductOperation.FontFamily) ||
                  SelectedProductOperationTab.Operations
                    .Contains(ProductOperation.FontSize)))
            {
                builderControlsView.FontFamilyStack.IsVisible = true;
                builderControlsView.FontSizeStack.IsVisible = IsFontSizeControlVisible;
            }
            else
            {
                builderControlsView.FontFamilyStack.IsVisible = false;

            }

            // The corner controls are hidden when the theme offers at most one corner type.
            if (SelectedProductOperationTab.Operations.Contains(ProductOperation.CornerType))
            {
                if (_selectedTheme.CornerType.Count() <= 1)
                {
                    builderControlsView.CornerTypeStack.IsVisible = false;
                }
            }
        }

        #region RotateImage

        /// <summary>
        /// Rotates the selected image, redraws, then saves on a worker thread.
        /// </summary>
        public async Task RotateImage(bool bSwapDimensions = true)
        {
            if (Template==null)
                return;

            Template.RotateSelectedImage(bSwapDimensions);
            CanvasView.InvalidateSurface();
            await Task.Run(async () =>
            {
                await SaveProject();
            });
        }

        /// <summary>
        /// Only an image selection opens the picker, with the image stored on App for the
        /// resolution check.
        /// </summary>
        public async void ReplacePhoto()
        {
            if (Template.SelectedObject != null && Template.SelectedObject.Type == ObjectType.TOT_IMAGE)
            {
                App.MultSurfaceProductTemplateImageForLowResChecking = (TemplateImage)Template.SelectedObject;
                await Navigation.PushAsync(new ImageSourcePage(ChoosePhotoActions.ChoosePhotosForMultiSurfaceProduct));
            }
            else
                return;
        }

        #endregion
        #endregion

        public Theme GetTheTheme()
        {
            return _selectedTheme;
        }

        /// <summary>
        /// Schemes are 1-based: colour index 0 becomes scheme 1 on every surface.
        /// </summary>
        private void UpdateTemplateSchemeForAllSurfaces(int value)
        {
            List<Bradetec.Libraries.TemplateRender.Template> templateList = Print.Templates;
            foreach (var template in templateList)
            {
                template.CurrentScheme = value + 1;
            }
        }

        /// <summary>
        /// Builds a fresh list for the current colour type. The control is hidden for zero or one
        /// colour, and a single colour forces the backing index to 0.
        /// </summary>
        public void GetFontColor()
        {
            FontColorList = new ObservableRangeCollection<string>();
            FontColorList.AddRange(_selectedTheme.Types[ThemeColorIndex].AvailableFontColors);
            if (FontColorList.Count == 0)
            {
                ShowFontColorControl = false;
            }
            else if (FontColorList.Count == 1)
            {
                ShowFontColorControl = false;
                _fontColorIndex = 0;
            }
            else
            {
                ShowFontColorControl = true;
            }
        }

        /// <summary>
        /// Appends to FontTypeList without clearing it. The family control shows for two or more
        /// fonts.
        /// </summary>
        public async Task<List<string>> GetFontTypes()
        {
            foreach (string fontType in _selectedTheme.AvailableFonts)
            {
                FontTypeList.Add(fontType);
            }

            ShowFontFamilyControl = (FontTypeList.Count == 0 || FontTypeList.Count == 1) ? false : true;

            return FontTypeList;
        }

        public async void EditText()
        {
            IsEditingText = true;
            SetUpViewToEdit?.Invoke(Template.SelectedObject);
        }

        /// <summary>
        /// Names come in Types order, so each position matches a ThemeColorIndex value.
        /// </summary>
        public IList<string> GetThemeColor()
        {
            IList<string> themeColorNames = new List<string>();
            foreach (ThemeOptions types in _selectedTheme.Types)
            {
                themeColorNames.Add(types.ThemeColor);
            }

            return themeColorNames;
        }

        /// <summary>
        /// A background is any image that is not a placeholder.
        /// </summary>
        private bool TypeIsTemplateBackground(TemplateObject templateObject)
        {
            return templateObject.Type == ObjectType.TOT_IMAGE && !templateObject.Placeholder;
        }

        /// <summary>
        /// Moves to the next font and wraps: with 3 fonts, a count going from 2 to 3 selects index
        /// 0. The CurrentFontType setter writes it into the text, then the size shrinks to fit from
        /// FontSizes and the crop popup is rearmed.
        /// </summary>
        public async Task FontFamilyButtonTapped()
        {
            _fontFamilyButtonTapCount++;
            CurrentFontType = FontTypeList[_fontFamilyButtonTapCount % FontTypeList.Count];
            var text = Template.SelectedObject as TemplateText;
            text.DecreaseFontSizeToPreventCropping(FontSizes);
            IsCropWarningDisplayed = false;
            await Task.Run(async () =>
            {
                await SaveProject();
            });
        }

        /// <summary>
        /// Uses ThemeColorIndex + 1 so the template's scheme matches
        /// UpdateTemplateSchemeForAllSurfaces.
        /// </summary>
        private void SetCurrentScheme()
        {
            Template.CurrentScheme = ThemeColorIndex + 1;
        }

        /// <summary>
        /// Clears every warning, then sets it per object of the new surface. Texts recompute their
        /// crop state, while images reuse their stored ResolutionWarningPresent.
        /// </summary>
        private void HandleCropWarningWhenSurfaceChanged()
        {
            TurnOffWarning?.Invoke();
            foreach (TemplateObject templateObject in Template.GetObjectByType(ObjectType.TOT_TEXT))
            {
                TemplateText templateText = templateObject as TemplateText;
                bool isWarningVisible = templateText.IsTextCropped();
                ToggleWarningsForSelectedTemplateObject?.Invoke(templateObject, isWarningVisible);
            }
            
            foreach (TemplateObject templateObject in Template.GetObjectByType(ObjectType.TOT_IMAGE))
            {
                TemplateImage templateImage = templateObject as TemplateImage;
                bool isWarningVisible = templateImage.ResolutionWarningPresent;
                ToggleWarningsForSelectedTemplateObject?.Invoke(templateObject, isWarningVisible);
            }
        }
        /// <summary>
        /// Images without a photo are skipped, and the flag is set only once a photo is found. A
        /// surface holding only empty placeholders is therefore checked again on each paint.
        /// </summary>
        public async Task CheckForTemplatePhotoLowResOnAppearing()
        {
            List<TemplateObject> templateObjects = Template.GetObjectByType(ObjectType.TOT_IMAGE);
            if (templateObjects.Count <= 0)
            {
                return;
            }

            foreach (var obj in templateObjects)
            {
                TemplateImage tempImg = obj as TemplateImage;
                if (tempImg.Photo == null)
                {
                    continue;
                }
                
                IsLowResCheckedOnAppearing = true;
                
                bool isLowRes = IsLowResolution(tempImg);
                ToggleWarningsForSelectedTemplateObject?.Invoke(tempImg, isLowRes);

                if (IsLowResolutionWarningDisplayed == false && isLowRes)
                {
                    IsLowResolutionWarningDisplayed = true;
                    DisplayInitialPopUpMessage(tempImg);
                }
            }
        }

        /// <summary>
        /// The photo's pixel size is compared with the working product's minimum DPI through
        /// IsResolutionOK.
        /// </summary>
        private bool IsLowResolution(TemplateImage tempPhoto)
        {
            var imageSize = new TemplateSize(
                tempPhoto.Photo.GetWidth(), tempPhoto.Photo.GetHeight());
            return !tempPhoto.IsResolutionOK(imageSize,
                App.WorkingProduct.GetMinimumDpi());
        }

        private void DisplayInitialPopUpMessage(TemplateObject obj)
        {
            DisplayPopupWarning?.Invoke(obj.Id.ToString());
        }
        
        /// <summary>
        /// A null template counts as having unfinished placeholders, so navigation stays blocked.
        /// </summary>
        private bool HasPlaceholdersToEdit()
        {
            if(Template == null)
            {
                return true;
            }
            else
                return TemplateHelper.CheckForMissingPhotoAndText(Template).Count > 0;
        }

        private void DisplayMissingTemplateObjectWarning()
        {
            _dialogService.ShowMessageBox(AppResources.EmptyTemplatePlaceholdersWarning,
                AppResources.Attention);
        }

        #region CanvasView LOGIC

        /// <summary>
        /// The canvas clip bounds are reduced to the template's aspect ratio by TemplateHelper.
        /// </summary>
        private SKRect GetDestinationRect(SKCanvas canvas)
        {
            SKRect surfaceRect = (SKRect)canvas.DeviceClipBounds;
            return (SKRect)TemplateHelper.AdjustRectForAspect(surfaceRect, Template);
        }
        #endregion

        #region Init

        /// <summary>
        /// Only backgrounds that have a Photo but no loaded image are loaded, and the template is
        /// marked dirty after each one.
        /// </summary>
        private async Task RenderTemplateBackground(Bradetec.Libraries.TemplateRender.Template template)
        {
            IList<TemplateImage> backgrounds = template.Objects
                .Where(x => TypeIsTemplateBackground(x)).Cast<TemplateImage>().ToList();
            foreach (var backgroundImage in backgrounds)
            {
                if (backgroundImage.Photo != null && backgroundImage.GetImage() == null)
                {
                    await SetBitmapOfTemplateImage(backgroundImage);
                    template.SetDirty();
                }
            }
        }

        /// <summary>
        /// True when any surface has a background without a loaded image.
        /// </summary>
        public bool IsReloadingTemplateBackgroundRequired()
        {
            foreach (var template in Print.Templates)
            {
                IList<TemplateImage> backgrounds = template.Objects
                    .Where(x => x.Type == ObjectType.TOT_IMAGE && !x.Placeholder).Cast<TemplateImage>().ToList();
                if (backgrounds.Any(x => x.GetImage() == null))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any surface has a placeholder with a Photo but no loaded image.
        /// </summary>
        public bool IsReloadingImagePlaceholderRequired()
        {
            foreach (var template in Print.Templates)
            {
                IList<TemplateImage> placeholders = template.Objects
                    .Where(x => x.Type == ObjectType.TOT_IMAGE && x.Placeholder).Cast<TemplateImage>().ToList();
                if (placeholders.Any(x => x.GetImage() == null && x.Photo != null))
                {
                    return true;
                }
            }
            return false;
        }

        public async Task LoadBackgroundImagesIfNeeded()
        {
            if (IsReloadingTemplateBackgroundRequired())
            {
                await LoadBackgroundImages();
            }
        }

        public async Task LoadBackgroundImages()
        {
            foreach (var template in Print.Templates)
            {
                await RenderTemplateBackground(template);
            }
        }

        public async Task LoadPlaceholderImagesIfNeeded()
        {
            if (IsReloadingImagePlaceholderRequired())
            {
                await LoadPlaceholderImages();
            }
        }

        public async Task LoadPlaceholderImages()
        {
            foreach (var template in Print.Templates)
            {
                await LoadPlaceholderImages(template);
            }
        }

        /// <summary>
        /// Every image with a photo is loaded. A user-modified one has its pan, rotation and zoom
        /// reset and loses the modified flag. The template is marked dirty in every case.
        /// </summary>
        private async Task LoadPlaceholderImages(Bradetec.Libraries.TemplateRender.Template template)
        {
            IList<TemplateImage> images = template.GetObjectByType(ObjectType.TOT_IMAGE).Cast<TemplateImage>().ToList();
            foreach (var image in images)
            {
                if (image.Photo == null)
                {
                    continue;
                }
                await SetBitmapOfTemplateImage(image);
                
                if (image.UserModified)
                {
                    ResetTemplateImageProperties(image);
                    image.UserModified = false;
                }
            }

            template.SetDirty();
        }

        /// <summary>
        /// Only the current surface is reloaded; async void means the caller does not wait for it.
        /// </summary>
        public async void LoadTemplateImages()
        {
            await LoadPlaceholderImages(Template);
        }

        public void ResetZoomOfTemplateImage(TemplateImage image)
        {
            image.SetZoom(1f);
            image.SetDirty();
        }

        public void ResetRotationOfTemplateImage(TemplateImage image)
        {
            image.ImageCrop.RotationAngle = 0;
            image.SetDirty();
        }


        public void ResetPanOfTemplateImage(TemplateImage image)
        {
            image.CenterCrop();
            image.SetDirty();
        }

        /// <summary>
        /// Pan, rotation and zoom are reset in that order, each marking the image dirty.
        /// </summary>
        public void ResetTemplateImageProperties(TemplateImage image)
        {
            ResetPanOfTemplateImage(image);
            ResetRotationOfTemplateImage(image);
            ResetZoomOfTemplateImage(image);
        }

        public bool IsInitialBuild()
        {
            return _initialBuild;
        }

        /// <summary>
        /// Looks across every surface of the Print, not only the current one.
        /// </summary>
        public void SetImagePlaceholdeTextIfNeeded()
        {
            List<TemplateImage> allTemplateEmptyImages = GetAllEmptyImageplaceholder();
            if (allTemplateEmptyImages.Count > 0)
            {
                SetImagePlaceholderText(allTemplateEmptyImages);
            }
        }

        public List<TemplateImage> GetAllEmptyImageplaceholder()
        {
            return TemplateHelper.GetAllEmptyImageplaceholderOfTemplates(Print.Templates);

        }

        public void SetImagePlaceholderText(IList<TemplateImage> templateImages)
        {
            TemplateHelper.InitializeImagePlaceholderText(templateImages, AppResources.EmptyImagePlaceholder,
                _devicePixelDensity);
        }

        public void SetDevicePixelDensity(double value)
        {
            _devicePixelDensity = value;
        }

        #endregion

        private async Task ChangeVisibilityOfOperationTab()
        {
            // The tabs are built on a worker thread and handed to the bound property on this one.
            var productOperationTabs = new ObservableRangeCollection<ProductOperationTab>();
            await Task.Run(() =>
            {
                IList<TemplateObject> templateImages = Template.GetObjectByType(ObjectType.TOT_IMAGE);
                bool templateHasPhotos = templateImages != null ? templateImages.Count > 0 : false;
                if (templateHasPhotos)
                {
                    productOperationTabs.Add(ProductOperationTab.CreatePhotoOperationTab(AppResources.Photo));
                }
                if (!HasSingleDesign())
                {
                    productOperationTabs.Add(ProductOperationTab.CreateDesignOperationTab(AppResources.Design));
                }
                IList<TemplateObject> templateText = Template.GetObjectByType(ObjectType.TOT_TEXT);
                bool templateHasText = templateText != null ? templateText.Count > 0 : false;
                if (templateHasText)
                {
                    productOperationTabs.Add(ProductOperationTab.CreateTextOperationTab(AppResources.Text));
                }
            });
            ProductOperationTabs = productOperationTabs;

            OnPropertyChanged(nameof(ProductOperationTabsCount));
        }
        /// <summary>
        /// Converts an object's template-space rect, padded by the 30/20/25/20 thickness, to screen
        /// coordinates. The canvas's absolute position, the scaled pixel edges and the scaled
        /// RectBounds offset are added together. The right and bottom edges move inward, as in
        /// CreateTemplateRectangle.
        /// </summary>
        public TemplateRect GetOnScreenCoordinateOfTemplateObjectRect(TemplateObject templateObject,double scaleFactorX, double scaleFactorY)
        {

            var onScreenPositionOfCanvas = ViewHelper.GetAbosolutePosition(CanvasView);
            var thickness = new Thickness(30, 20, 25, 20);

            double rectBoundsLeftScaled = TemplateHelper.GetXamarinCordinates(templateObject, scaleFactorX, RectBounds.Left);
            double rectBoundsTopScaled = TemplateHelper.GetXamarinCordinates(templateObject, scaleFactorY, RectBounds.Top);

            var leftOfTemplateInScreenCordinates = onScreenPositionOfCanvas[0] + TemplateHelper.GetXamarinCordinates(templateObject,
                                                      scaleFactorX, templateObject.GetPixelRect().Left - (float)thickness.Left) + rectBoundsLeftScaled;

            var topOfTemplateInScreenCordinates = onScreenPositionOfCanvas[1] + TemplateHelper.GetXamarinCordinates(templateObject,
                                                      scaleFactorY, templateObject.GetPixelRect().Top - (float)thickness.Top) + rectBoundsTopScaled;

            var rightOfTemplateInScreenCordinates = onScreenPositionOfCanvas[0] + TemplateHelper.GetXamarinCordinates(templateObject,
                                                      scaleFactorX, templateObject.GetPixelRect().Right - (float)thickness.Right) + rectBoundsLeftScaled;

            var bottomOfTemplateInScreenCordinates = onScreenPositionOfCanvas[1] + TemplateHelper.GetXamarinCordinates(templateObject, 
                                                      scaleFactorY, templateObject.GetPixelRect().Bottom - (float)thickness.Bottom) + rectBoundsTopScaled;

            return new TemplateRect((float)leftOfTemplateInScreenCordinates, (float)topOfTemplateInScreenCordinates,
                                    (float)rightOfTemplateInScreenCordinates, (float)bottomOfTemplateInScreenCordinates);
        }

        /// <summary>
        /// Each surface's objects get their parent set once, while the first build is running.
        /// </summary>
        private void SetTemplateObjectsParentOnInitialBuild()
        {
            if (_initialBuild)
            {
                foreach (Bradetec.Libraries.TemplateRender.Template template in Print.Templates)
                {
                    TemplateHelper.SetObjectsParent(template);
                }
            }
        }

        /// <summary>
        /// The cached font dictionary for the theme fills the path map of every surface that lacks
        /// one; a null dictionary changes nothing.
        /// </summary>
        private void SetFontFileMap_OninitialBuild()
        {
            if (_initialBuild)
            {
                Dictionary<string, string> themeFontDictionary = _fontCacheService.GetCurrentThemeAvialableFontsDictionary();
                foreach (Bradetec.Libraries.TemplateRender.Template template in Print.Templates)
                {
                    if (themeFontDictionary != null && template.FontFilePathMap == null)
                    {
                        template.SetupFontFilePathMap(themeFontDictionary);
                    }
                }
            }
        }

        /// <summary>
        /// Every surface that has a map is passed the current surface's FontFilePathMap for loading
        /// its fonts.
        /// </summary>
        private void SetThemeFontsInMemory_OnInitialBuild()
        {
            if (_initialBuild)
            {
                foreach (Bradetec.Libraries.TemplateRender.Template template in Print.Templates)
                {
                    if (template.FontFilePathMap != null)
                    {
                        template.SetupThemeFontsInMemory(Template.FontFilePathMap);
                    }
                }
            }
        }

        public string RemoveTrailingEmptyLines(string text)
        {
            var mustBreak = true;
            var result = new List<string>();
            foreach (var line in text.Split(new[] { '\u2028', '\n' }).Reverse())
            {
                if (mustBreak && string.IsNullOrWhiteSpace(line)) continue;

                mustBreak = false;
                result.Add(line);
            }
            return String.Join("\n", result.Reverse<string>());
        }
    }
}
