/*
 * Encodes each template image of a print product as JPEG bytes once, at construction, and then
 * lets the user step through those previews one surface at a time. The Back and Continue commands
 * move one shared index that selects both the preview bytes and the surface name from the theme's
 * page names. Going back from the first surface pops the page. Continuing from the last surface
 * either pushes the envelope review or, when the working product's attributes skip that view,
 * saves the project, adds the product to the cart and goes to the cart landing page. Edit reopens
 * the builder in review state at the surface being shown.
 */
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Views;
using SkiaSharp;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
	using Mobile.Enumerations;
	using MultiSurfaceBuilderEnums = Mobile.Enumerations.MultiSurfaceBuilderEnums;
	using Mobile.Helpers;

	/// <summary>
	/// View Model for the Multi-Surface Product Review page
	/// 
	/// This is the MVVM View Model, backed by MultiSurfaceProductReviewPage.xaml
	/// </summary>
	class MultiSurfaceProductReviewPageViewModel : ProductBaseViewModel
	{

		#region Constants
		/// <summary>
		/// JPEG quality passed to SKImage.Encode; 100 is the top of SkiaSharp's 0 to 100 quality
		/// range.
		/// </summary>
		private const int QUALITY_LEVEL = 100;
		#endregion

		#region Backing fields

		private ImageSource _previewSource;

		private ICommand _backButtonCommand;
		private ICommand _continueButtonCommand;
		private ICommand _editButtonCommand;

		private bool _isBusy;

		private Theme _currentTheme;
		private bool _isReviewMode;
		private string _templateSurfaceName;

		/// <summary>
		/// Supplied by the caller and forwarded to the envelope review page; its
		/// GotoCartLandingPage command ends the skip-envelope path.
		/// </summary>
		private readonly MultiSurfaceBuilderEnums.MultiSurfaceBuilderState _multiSurfaceBuilderState;

		private MobilePrint _product { get; set; }

		/// <summary>
		/// One JPEG byte array per template, in the same order as _product.Templates; filled in the
		/// constructor and read on every preview change.
		/// </summary>
		private byte[][] _previews { get; set; }

		private ICartService _cartService = App.Container.GetInstance<ICartService>();

		private ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();

		private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

		/// <summary>
		/// Current surface position; it indexes both _previews and CurrentTheme.PageNames, so the
		/// theme needs a page name for every template index.
		/// </summary>
		private int _imageIndex { get; set; } = 0;

		private bool _showSurfaceName = true;
		#endregion

		/// <summary>
		/// Read on each access from App.WorkingProduct, not from _product, using the current
		/// culture name; it decides what Continue does on the last surface.
		/// </summary>
		public bool SkipEnvelopeReviewPage 
		{
			get 
			{ 
				return App.WorkingProduct.Type.Attributes.SkipEnvelopeView(App.CultureInfo.Name);
			} 
		}

		#region Bindable properties
		public ICommand BackButtonCommand
		{
			get => _backButtonCommand;
			set
			{
				_backButtonCommand = value;
				OnPropertyChanged(nameof(BackButtonCommand));
			}
		}

		public ICommand ContinueButtonCommand
		{
			get => _continueButtonCommand;
			set
			{
				_continueButtonCommand = value;
				OnPropertyChanged(nameof(ContinueButtonCommand));
			}
		}

		public ICommand EditButtonCommand
		{
			get => _editButtonCommand;
			protected set
			{
				_editButtonCommand = value;
				OnPropertyChanged(nameof(EditButtonCommand));
			}
		}

		public Theme CurrentTheme
		{
			get => _currentTheme;
			set
			{
				_currentTheme = value;
				OnPropertyChanged(nameof(CurrentTheme));
			}
		}
		#endregion

		#region Public properties

		public ImageSource PreviewSource
		{
			get => _previewSource;
			set
			{
				_previewSource = value;
				OnPropertyChanged(nameof(PreviewSource));
			}
		}

		public bool IsReviewMode
		{
			get => _isReviewMode;
			set
			{
				_isReviewMode = value;
				OnPropertyChanged(nameof(IsReviewMode));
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

		public bool ShowSurfaceName
		{
			get => _showSurfaceName;
			set
			{
				_showSurfaceName = value;
				OnPropertyChanged(nameof(ShowSurfaceName));
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for Multi-Surface Review
		/// </summary>
		/// <param name="currentTheme">Current Theme</param>
		/// <param name="mobilePrint">Mobile Print object to display</param>
		/// <param name="multiSurfaceBuilderState">Multi-Surface Builder State</param>
		/// <param name="surfaceIndex">(optional) Index to start in mobilePrint.Templates</param>
		public MultiSurfaceProductReviewPageViewModel(Theme currentTheme, MobilePrint mobilePrint,
			MultiSurfaceBuilderEnums.MultiSurfaceBuilderState multiSurfaceBuilderState, int surfaceIndex = 0)
		{
			_multiSurfaceBuilderState = multiSurfaceBuilderState;
			_product = mobilePrint;
			_imageIndex = surfaceIndex;
			CurrentTheme = currentTheme;
			// surfaceIndex must be a valid index into PageNames and, later, _previews; otherwise
			// indexing throws during construction.
			TemplateSurfaceName = CurrentTheme.PageNames[_imageIndex];
			_previews = new byte[_product.Templates.Count][];

			BackButtonCommand = new Command(async () => await BackButtonPressed());
			ContinueButtonCommand = new Command(async () => await ContinueButtonPressed());
			EditButtonCommand = new Command(async () => await EditButtonPressed());
			int index = 0;

			// All encoding happens here so that navigation only wraps stored bytes; a template
			// whose Image is null aborts construction with an exception.
			foreach (var template in _product.Templates)
			{
				SKBitmap bitmap = template.Image;

				if (bitmap is null)
				{
					++index;
					throw new Exception("Failed to render image");
				}

				// The SKImage and SKData are disposed after ToArray copies the bytes, so the
				// stored array does not depend on their native buffers.
				using (var image = SKImage.FromBitmap(bitmap))
				using (var data = image.Encode(SKEncodedImageFormat.Jpeg, QUALITY_LEVEL))
				{
					_previews[index] = data.ToArray();
				}

				++index;
			}

			// The factory builds a new MemoryStream each time it is called, so the control can
			// read the stored bytes again from the start.
			PreviewSource = ImageSource.FromStream(() => new MemoryStream(_previews[_imageIndex]));

		}

		/// <summary>
		/// Decrement View
		/// Defaults back to start if at CD Front 
		/// </summary>
		private async Task BackButtonPressed()
		{
			// On the first surface Back leaves the page; otherwise it steps back one surface, e.g.
			// index 2 becomes 1 and the second template's preview is shown.
			if (_imageIndex == 0)
			{
				// Disables buttons
				if (AreButtonsEnabled)
				{
					AreButtonsEnabled = false;
				}

				await Navigation.PopAsync();
			}
			else
			{
				--_imageIndex;
				PreviewSource = PreviewSource = ImageSource.FromStream(() => new MemoryStream(_previews[_imageIndex]));
			}

			// Runs after both branches, so the surface label follows _imageIndex whichever path
			// was taken.
			TemplateSurfaceName = CurrentTheme.PageNames[_imageIndex];
			// Re-enabled buttons
			AreButtonsEnabled = true;

		}

		/// <summary>
		/// Go to the next surface preview
		/// Goes to the review screen if at the last surface (cd back)
		/// </summary>
		private async Task ContinueButtonPressed()
		{
			// Disables buttons
			if (AreButtonsEnabled)
			{
				AreButtonsEnabled = false;
			}

			// With 3 templates, Continue moves the index 0 to 1 to 2; at 2 (Count - 1) the else
			// branch runs instead.
			if (_imageIndex < _product.Templates.Count - 1)
			{
				++_imageIndex;
				PreviewSource = PreviewSource = ImageSource.FromStream(() => new MemoryStream(_previews[_imageIndex]));
			}
			else
			{
				if (!SkipEnvelopeReviewPage)
				{
					await Navigation.PushAsync(new EnvelopeReviewPage(CurrentTheme, _product, _multiSurfaceBuilderState));
				}
				else
				{
					//Finalize order and add it to the cart
					_loadingPageService.ShowLoadingPage();

					if (AreButtonsEnabled)
					{
						AreButtonsEnabled = false;
					}
					
					// The loading page is shown before this try, and the finally hides it whether
					// the save and cart add succeed or throw.
					try
					{
						_product.InitializeProductValues();

						// Only a positive theme minimum overrides ThemeMinQTY; zero or a negative
						// value leaves the value set by InitializeProductValues.
						if (CurrentTheme.MinQuantity > 0)
						{
							_product.ThemeMinQTY = CurrentTheme.MinQuantity;
						}

						// The project is saved before the cart add; if the save throws, the cart
						// add and the navigation below are skipped.
						await SaveProject(_currentTheme, _product);

						await _cartService.AddToCart(_product);

						// Runs only after a successful cart add: working prints are cleared and
						// the user is flagged as having visited the cart before navigating.
						App.WorkingMobilePrints.Clear();
						Settings.UserHasBeenToCart = true;
						_multiSurfaceBuilderState.GotoCartLandingPage.Execute(Navigation);
					}
					catch (Exception ex)
					{
						// A failed save or cart write is tracked, and the page stays for another try.
						await _telemetryService.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>() { { "MultiSurfaceProductReviewPageViewModel::ContinueButtonPressed", "Error" } });
					}
					finally
					{
						_loadingPageService.HideLoadingPage();
					}


					// Re-enabled buttons
					AreButtonsEnabled = true;
				}
			}
			// Reached after every Continue path, including the pushes, so the label is set from
			// the index as it now stands.
			TemplateSurfaceName = CurrentTheme.PageNames[_imageIndex];
			// Re-enabled buttons
			AreButtonsEnabled = true;

		}

		/// <summary>
		/// Sets review and busy flags, then opens the builder in Review state at the current
		/// surface so editing starts on the surface being shown; a navigation exception is sent to
		/// telemetry and not rethrown.
		/// </summary>
		private async Task EditButtonPressed()
		{
			try
			{
				IsReviewMode = true;
				IsBusy = true;

				await Navigation.PushAsync(new MultiSurfaceProductBuilder(CurrentTheme, _product, MultiSurfaceBuilderEnums.MultiSurfaceBuilderState.Review, _imageIndex));
			}
			catch (Exception ex)
			{
				await _telemetryService.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>() { { "MultiSurfaceProductReviewPageViewModel::EditButtonPressed", "Error" } });
			}
		}
		#endregion



	}
}
