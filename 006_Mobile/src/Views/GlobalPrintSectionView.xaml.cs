/*
 * Provides the cart page's global print settings: segmented controls for auto-correct, border and
 * surface finish, each kept in step with the current cart. The constructor resolves the cart and
 * telemetry services and registers the view with the cart landing page's view model. It then
 * selects each segment from the cart's stored values. A segment change writes to the cart only
 * when the value differs, then refreshes the product string of every print cell. Info icons open a
 * bubble tooltip that dims the page and disables its layout until Done restores them, using stacks
 * kept in shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Localization;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GlobalPrintSectionView : ContentView
	{
		readonly ICartService _cartService;
		readonly ITelemetryService _telemetryService;
		ILoadingPageService _loadingPageService;

		Forms9Patch.BubblePopup _tooltip;
		StackLayout _stack;
		StackLayout _stack2;

		public GlobalPrintSectionView()
		{
			_cartService = App.Container.GetInstance<ICartService>();
			_telemetryService = App.Container.GetInstance<ITelemetryService>();
			InitializeComponent();

			// The surface label reads Matte for Canada and Lustre for the US; for any other
			// country the XAML text stays.
			if (App.CountryCode.Equals(CountryCode.CA))
			{
				SurfaceTypeLustre.Text = AppResources.SurfaceTypeMatte;
			}
			else if (App.CountryCode.Equals(CountryCode.US))
			{
				SurfaceTypeLustre.Text = AppResources.SurfaceTypeLustre;
			}

			((CartLandingPageViewModel)App.CartLandingPage.BindingContext).PrintControls = this;
			_loadingPageService = DependencyService.Get<ILoadingPageService>();

			// Initialize Loading Spinner
			_loadingPageService.InitLoadingPage(new LoadingIndicatorPage());

			// Initialize Cell Properties based on Global Print Properties
			InitializeGlobalPrintPropertySettings();

		}


		/// <summary>
		/// Each info-icon handler passes the tapped image and the pair of stacks to highlight while
		/// its tooltip is open.
		/// </summary>
		void SurfaceTypeDescription(object sender, EventArgs e){

			ShowDescription(sender, StackSurfaceType, StackSurfaceType2);
		}

		void BorderDescription(object sender, EventArgs e)
		{

			ShowDescription(sender, StackBorder, StackBorder2);
		}

		void AutoCorrectDescription(object sender, EventArgs e)
		{

			ShowDescription(sender, StackAutoCorrect, StackAutoCorrect2);
		}

		/// <summary>
		/// Maps cart values to segment indexes. Auto-correct on is segment 0 but border on is
		/// segment 1, so the two controls run in opposite senses; the ValueChanged handlers read
		/// the same mapping back.
		/// </summary>
		public void InitializeGlobalPrintPropertySettings()
		{
			// Initialize Global AutoCorrect Setting
			if (!_cartService.CurrentCart.PrintAutoCorrect )
			{
				SegmentAuto.SelectIndex(1);
			}
			else
			{
				SegmentAuto.SelectIndex(0);
			}

			// Initialize Global Border Setting
			if (_cartService.CurrentCart.PrintBorder)
			{
				SegmentBorder.SelectIndex(1);
			}
			else
			{
				SegmentBorder.SelectIndex(0);
			}

			// Initialize Global Surface Setting
			if (_cartService.CurrentCart.PrintFinish == FinishType.Gloss || _cartService.CurrentCart.PrintFinish == FinishType.Matte )
			{
				// Gloss or Matte selects the second segment; any other finish, Lustre included,
				// falls through to the first.
				SegmentSurface.SelectIndex(1);
			}
			else 
			{
				SegmentSurface.SelectIndex(0);
			}

		}

		/// <summary>
		/// Assigning an empty list first means that setting the same cart cell list afterwards is
		/// still a change of source for the collection view.
		/// </summary>
		async Task SetupPrintUIChange()
		{
			App.CartLandingPage.CartCollection.ItemsSource = new List<CartCell>() ;
			App.CartLandingPage.CartCollection.ItemsSource = _cartService.CartCells;

		}


		private async Task UpdatePrintUI()
		{
			var displaySpinner = true;

			try
			{
				_cartService.Lock();
				// Only cells whose exact type is MobilePrint with the Print product type are
				// rewritten; the query is lazy, so Count and the loop each enumerate the cells
				// while the lock is held.
				var prints = _cartService.CartCells.Where(p => p.GetType() == typeof(MobilePrint) && ((MobilePrint)p).ProductType == ProductType.Print);
				// Above 100 prints a spinner is queued on the main thread. It checks
				// displaySpinner after a 200 ms pause, so if the save has already cleared the
				// flag, no spinner appears.
				if (prints.Count() > 100)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						System.Threading.Thread.Sleep(200);
						if (displaySpinner)
						{
							_loadingPageService.ShowLoadingPage();
						}
					});
				}
				foreach (MobilePrint print in prints)
				{
					print.updateProductString();
				}
				// The cart is saved once after every product string changes, then the spinner is
				// hidden if it was shown.
				await _cartService.Save();
				displaySpinner = false;
				Device.BeginInvokeOnMainThread(() =>
				{
					if (_loadingPageService.IsShowing)
					{
						_loadingPageService.HideLoadingPage();
					}
				});
				
			}
			catch (Exception ex)
			{
				// Errors go to telemetry and are not rethrown; the finally block still releases
				// the cart lock.
				await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "Error", "CartSectionPrintView::UpdatePrintUI" }, { "ClientId", $"{App.InstallId}" } });
			}
			finally
			{
				_cartService.Unlock();
			}
		}

		void SegControlAutoCorrect_ValueChanged(object sender, Forms9Patch.SegmentedControlEventArgs e)
		{
			bool isAutoCorrect = e.Index == 0 ? true : false;
			

			// Comparing with the cart first means a selection that matches the stored value leaves
			// the prints untouched.
			if (isAutoCorrect != _cartService.CurrentCart.PrintAutoCorrect )
			{
				_cartService.CurrentCart.PrintAutoCorrect = isAutoCorrect;
				UpdateIndividualPrintsSurfaceBorderAutoCorrectOptions();
			}
		}

		void SegControlBorder_ValueChanged(object sender, Forms9Patch.SegmentedControlEventArgs e)
		{
			// Border runs the other way from auto-correct: segment 1 means a bordered print.
			bool borderPrint = e.Index == 0 ? false : true;

			if (borderPrint != _cartService.CurrentCart.PrintBorder )
			{
				_cartService.CurrentCart.PrintBorder = borderPrint;
				UpdateIndividualPrintsSurfaceBorderAutoCorrectOptions();
			}
		}

		void SegControlSurface_ValueChanged(object sender, Forms9Patch.SegmentedControlEventArgs e)
		{
			FinishType surfaceType = GetMatteOrGlossType(App.TenantContext.Code);
			// Segment 0 is Lustre. Segment 1 is Matte for Mirefen and Gloss for every other
			// retailer, which is the mapping that InitializeGlobalPrintPropertySettings reads
			// back.
			surfaceType = e.Index == 0 ? FinishType.Lustre : surfaceType;

			if (surfaceType != _cartService.CurrentCart.PrintFinish)
			{
				_cartService.CurrentCart.PrintFinish = surfaceType;
				UpdateIndividualPrintsSurfaceBorderAutoCorrectOptions();
			}

		}

		/// <summary>
		/// Uses `is`, so subclasses of MobilePrint also match, and reads the cart's cell list
		/// directly; it neither locks nor saves the cart.
		/// </summary>
		private void UpdateIndividualPrintsSurfaceBorderAutoCorrectOptions()
		{
			var prints = _cartService.CurrentCart._cartCells.Where(p => p is MobilePrint && (p as MobilePrint).ProductType.Equals(ProductType.Print));
			foreach (MobilePrint print in prints)
				print.updateProductString();
		}

		/// <summary>
		/// Decides by the current tenant in App.TenantContext: Mirefen gets Matte, every other
		/// retailer Gloss.
		/// </summary>
		private static FinishType GetMatteOrGlossType(RetailerCode retailer)
		{
			return App.TenantContext.Code == RetailerCode.Mirefen ? FinishType.Matte : FinishType.Gloss;
		}


		public void ShowDescription(object sender, StackLayout stack, StackLayout control){ 

			TranslateExtension _translator = new TranslateExtension();

			Image img = (Image)sender;
			// The tapped image's StyleId doubles as the resource key for the description text;
			// Mirefen swaps the surface-type key for its CA variant.
			string type = img.StyleId;
			if(type.Equals("SurfaceTypeDescription") && App.TenantContext.Code == RetailerCode.Mirefen){
				type = "SurfaceTypeDescriptionCA";
			}
			Forms9Patch.Button done = new Forms9Patch.Button
			{
				Text = AppResources.TooltipDoneCommand,
				TextColor = Color.FromHex("#3071A9"),
				OutlineColor = Color.White,
				FontSize = 15,
				FontFamily = "Roboto",
				WidthRequest = 80,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				StyleId = AppResources.TooltipDoneCommand
			};
			done.Clicked += Btn_Clicked;
			Label desc = new Label
			{
				Text = _translator.GetResourceKey(type),
				FontSize = 15,
				FontFamily = "Roboto",
				HorizontalOptions = LayoutOptions.Start,
				TextColor = Color.FromHex("#5F5F5F"),
				WidthRequest = 210,
				Margin = new Thickness(5, 0, 5, 0)
			};
			var line = new BoxView
			{
				HeightRequest = 41,
				WidthRequest = 1,
				Margin = new Thickness(0, 0, 0, 0),
				Color = Color.FromHex("#5F5F5F") 
			};
			desc.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);

			// The bubble points down at the tapped image and is not cancelled by touching the
			// overlay, so Done is the way to close it.
			_tooltip = new Forms9Patch.BubblePopup(img)
			{

				PointerLength = 8,
				OutlineRadius = 3,
				PointerTipRadius = 0,
				PointerDirection = Forms9Patch.PointerDirection.Down,
				CancelOnPageOverlayTouch = false,
				PageOverlayColor = Color.FromRgba(0.5, 0.5, 0.5, 0.5),
				Content = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Children =
					{
						desc,
						line,
						done,
					}
				}
			};

			_tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			_tooltip.SetValue(AutomationProperties.NameProperty, desc.Text);
			_tooltip.SetValue(AutomationProperties.HelpTextProperty, done.Text);

			AutomationProperties.SetIsInAccessibleTree(_tooltip, true);
			AutomationProperties.SetHelpText(_tooltip, desc.Text);

			AutomationProperties.SetIsInAccessibleTree(done, true);
			AutomationProperties.SetHelpText(_tooltip, done.Text);

			_tooltip.Margin = new Thickness(0, 0, 0, 0);

			// The page is greyed and its layout disabled while the two stacks turn white to stand
			// out; the stacks are stored in fields so Btn_Clicked can reset them.
			App.CartLandingPage.BackgroundColor = Color.FromRgba(0.5,0.5,0.5,0.5);
			stack.BackgroundColor = Color.White;
			_stack = stack;
			control.BackgroundColor = Color.White;
			_stack2 = control;
			App.CartLandingPage.SetLayoutActive(false);
			_tooltip.IsVisible = true;
		}

		/// <summary>
		/// Closes the most recent tooltip and undoes ShowDescription's dimming: stacks back to
		/// transparent, page white, layout active again.
		/// </summary>
		void Btn_Clicked(object sender, EventArgs e)
		{
			_tooltip.Cancel(null);
			_stack.BackgroundColor = Color.Transparent;
			_stack2.BackgroundColor = Color.Transparent;
			App.CartLandingPage.BackgroundColor = Color.White;
			App.CartLandingPage.SetLayoutActive(true);
		}
	}
}
