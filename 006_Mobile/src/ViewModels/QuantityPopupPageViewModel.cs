/*
 * Drives the quantity picker popup for a print. On construction it builds price-labelled quantity
 * steps from the theme minimum up to 1000, marks the step equal to the print's MinQTY as selected,
 * and prepares the extra-set price text. Tapping a step moves the selection and records it in the
 * shared Helpers.ViewModel.CurrentQuantity. Apply writes the chosen quantity into the print,
 * updates its cart unit price and refreshes the totals before closing; Cancel restores MinQTY from
 * PreviousQuantity and closes. The print passed to the constructor is changed in place on both
 * paths.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Extensions;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services.Cart;
using Rg.Plugins.Popup.Extensions;
using SimpleInjector;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class QuantityPopupPageViewModel : BaseViewModel
    {
        #region private memebers
        private string _selectedQuantity;
        private SelectableQuantity _selectedItem;
        /// <summary>
        /// The step currently marked selected; SetSelectedItem clears its mark before the selection
        /// moves to SelectedItem.
        /// </summary>
        private SelectableQuantity _previousSelected;
        private MobilePrint _mPrint;
        private string _additonalSetQuantityAndPrice;
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        #endregion
        #region public memebers
        public SelectableQuantity PreviousSelected
        {
            get { return _previousSelected; }
            set
            {
                _previousSelected = value;
                OnPropertyChanged();
            }
        }
        public SelectableQuantity SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged();
            }
        }

        public MobilePrint MPrint
        {
            get { return _mPrint; }
            set
            {
                _mPrint = value;
                OnPropertyChanged();
            }
        }
        public string SelectedQuantity
        {
            get { return _selectedQuantity; }
            set
            {
                _selectedQuantity = value;
                OnPropertyChanged();
            }
        }
        public string AdditionalSetQuantityAndPrice
        {
            get { return _additonalSetQuantityAndPrice; }
            set
            {
                _additonalSetQuantityAndPrice = value;
                OnPropertyChanged(nameof(_additonalSetQuantityAndPrice));
            }
        }
        /// <summary>
        /// Filled once by SetStepsForProduct in the constructor, in ascending quantity order.
        /// </summary>
        public List<SelectableQuantity> SelectableQuantities { get; set; }
        #endregion
        #region ICommand
        public ICommand SetSelectedItemCommand { get; protected set; }
        public ICommand ApplyCommand { get; protected set; }
        public ICommand CancelCommand { get; protected set; }
        #endregion

        public QuantityPopupPageViewModel(INavigation navigation, MobilePrint print)
        {
            MPrint = print;
            SelectableQuantities = new List<SelectableQuantity>();
            Navigation = navigation;
            CancelCommand = new Command(async () => await PopPopup());
            ApplyCommand = new Command(async () => await SetQuantitySelection());
            SetSelectedItemCommand = new Command(async () => await SetSelectedItem());
            // The steps must exist before InitializeSelectedStep, which looks up the MinQTY step
            // in this list.
            SetStepsForProduct();
            InitializeSelectedStep();

            AdditionalSetQuantityAndPrice = GetAdditionalSetPriceQuantityString(MPrint);
        }

        /// <summary>
        /// Selects the step whose quantity text equals MinQTY. For example, ThemeMinQTY 25, step 25
        /// and MinQTY 75 give steps 25, 50, 75 and select index 2. MinQTY must fall on a step, or
        /// First throws InvalidOperationException.
        /// </summary>
        private void InitializeSelectedStep()
        {
            //index of the min quanitity
            var indexValueOfMinQty = SelectableQuantities.IndexOf(SelectableQuantities.
                            Where(q => q.Quantity == MPrint.MinQTY.ToString()).First());

            // current quantity starts at the min quantity step
            Mobile.Helpers.ViewModel.CurrentQuantity = SelectableQuantities[indexValueOfMinQty];
            if (Equals(Mobile.Helpers.ViewModel.CurrentQuantity, null))
            {
                // PreviousSelected index needs to start at the default first value from Selectable Quantities
                PreviousSelected = SelectableQuantities.First();
                SelectedItem = PreviousSelected;
                SelectedItem.SelectedText = AppResources.Selected;
            }

            else
            {
                PreviousSelected = Mobile.Helpers.ViewModel.CurrentQuantity;
                SelectedItem = PreviousSelected;
                SelectedItem.SelectedText = AppResources.Selected;
            }
            // Take the previous selected, find it in the steps, and set that to selectedItem;
            SelectableQuantities.FirstOrDefault(x => x.Quantity == PreviousSelected.Quantity).Selected = true;
        }
        /// <summary>
        /// Any exception from validation or from closing is sent to telemetry with the method name
        /// and install Id, and the popup then stays open.
        /// </summary>
        public async Task SetQuantitySelection()
        {
            try
            {

                IsValidQuantity();
                await Navigation.PopPopupAsync();
            }
            catch (System.Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>(){
                            { "Method", $"{nameof(QuantityPopupPageViewModel)}::{nameof(SetQuantitySelection)}"},
                            {"ClientId", $"{App.InstallId}"}});
            }
        }
        private async Task SetSelectedItem()
        {
            // The old step's flag and accessibility text are cleared before the tapped step is
            // marked, so exactly one step stays flagged.
            SelectableQuantities.FirstOrDefault(x => x.Quantity == PreviousSelected.Quantity).Selected = false;
            PreviousSelected.SelectedText = AppResources.AccessibilityNotSelected;

            SelectedItem.Selected = true;
            PreviousSelected = SelectedItem;
            PreviousSelected.SelectedText = AppResources.Selected;
            // Apply validates SelectedQuantity, not SelectedItem, so a step takes effect only
            // through this command.
            SelectedQuantity = SelectedItem.Quantity;

            Mobile.Helpers.ViewModel.CurrentQuantity = SelectedItem;
        }
        /// <summary>
        /// Does nothing without a selected step, and an unchanged quantity skips the price update
        /// entirely.
        /// </summary>
        private void IsValidQuantity()
        {
            if (SelectedItem != null)
            {
                // User didn't change quantity
                if (SelectedQuantity == MPrint.PreviousQuantity)
                {
                    return;
                }
                var validQuantity = Mobile.Helpers.Settings.IsQuantityValid(SelectedQuantity, out var quantity);
                // A quantity that does not parse, or one below the theme's minimum, falls back to
                // MinQTY, the last applied quantity.
                if (validQuantity && !(quantity < MPrint.ThemeMinQTY))
                {
                    // this ensures that the real quantity being submitted will match the step pricing.
                    MPrint.RelativeQuantity = quantity;
                    // MinQTY now holds the applied quantity, so reopening the popup starts on this
                    // step and Cancel rolls back to the same value through PreviousQuantity.
                    MPrint.MinQTY = MPrint.RelativeQuantity;
                }
                else
                {
                    // MinQty should have been updated when the product does allow popup
                    // and so the defaut value is the quatity value.
                    MPrint.RelativeQuantity = MPrint.MinQTY;
                    SelectedQuantity = MPrint.MinQTY.ToString();
                }

                // The unit price is recalculated only after RelativeQuantity is set, and totals
                // are refreshed after PreviousQuantity records the applied value.
                _cartService.CurrentCart.UpdateUnitPrice(MPrint);

                MPrint.PreviousQuantity = SelectedQuantity;
                _cartService.RefreshTotals();
            }
        }
        /// <summary>
        /// Adds one step per StepQuantity from ThemeMinQTY through 1000, each priced at the total
        /// cost for that quantity. For example, minimum 50 and step 50 give 20 steps, from 50 to
        /// 1000. StepQuantity must be positive for the loop to end.
        /// </summary>
        private void SetStepsForProduct()
        {
            var themeMinAmount = MPrint.ThemeMinQTY;
            var maxStepQuantity = 1000;
            var stepQty = MPrint.StepQuantity;
            for (var i = themeMinAmount; i <= maxStepQuantity; i += stepQty)
            {
                SelectableQuantities.Add(new SelectableQuantity
                {
                    Quantity = i.ToString(),
                    Price = PriceCalculator.GetCost(MPrint.Product, CostQueryType.TotalCost, i, false),
                    SelectedText = AppResources.AccessibilityNotSelected
                });
            }
        }
        public async Task PopPopup()
        {
            // Rolls MinQTY back to the last applied quantity; PreviousQuantity must hold an
            // integer string for int.Parse.
            _mPrint.MinQTY = int.Parse(_mPrint.PreviousQuantity);
            await Navigation.PopPopupAsync();
        }

        /// <summary>
        /// Prices one extra step as the total cost at minimum plus one step, minus the cost at the
        /// minimum. For example, minimum 25 and step 25 give cost(50) minus cost(25). The result is
        /// formatted with the tenant's price format and placed, with the step size, into the
        /// localized text.
        /// </summary>
        private static string GetAdditionalSetPriceQuantityString(MobilePrint cardItem)
        {
            // Get basic cost for the minimum order quantity
            var minimumQuantity = cardItem.ThemeMinQTY;
            var minIncrement = cardItem.StepQuantity;
            var firstSetPrice = PriceCalculator.GetCost(cardItem.Product, CostQueryType.TotalCost, minimumQuantity, false);
            var secondSetPrice = PriceCalculator.GetCost(cardItem.Product, CostQueryType.TotalCost, minimumQuantity + minIncrement, false);

            string setPriceFormatted = App.TenantContext.FormatPrice(secondSetPrice - firstSetPrice);

            return string.Format(AppResources.CardAdditionPriceQuantitySet, minIncrement, setPriceFormatted);
        }
    }
}
