/*
 * Shows an envelope address form whose fields bind to an EnvelopeViewModel built from the theme,
 * product and builder state. The constructor labels the region and postal fields for Canada or the
 * United States, then preselects the saved region in the picker. The same builder state sets the
 * action button's text and, when the button is clicked, chooses between the view model's save and
 * continue commands.
 */
using System;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Telemetry;
using Mobile.Enumerations;
using MultiSurfaceBuilderEnums = Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnvelopeForm : ContentPage
    {
        private EnvelopeViewModel _viewModel;
        /// <summary>
        /// Kept so the click handler can read IsReviewState after construction.
        /// </summary>
        private readonly MultiSurfaceBuilderEnums.MultiSurfaceBuilderState _multiSurfaceBuilderState;

        public EnvelopeForm(Theme currentTheme,
            MobilePrint product,
            MultiSurfaceBuilderEnums.MultiSurfaceBuilderState multiSurfaceBuilderState)
        {
            _multiSurfaceBuilderState = multiSurfaceBuilderState;
            InitializeComponent();
            Title = App.WorkingProduct.Type.GetLocalization("Title", App.CultureInfo.Name);

            _viewModel = new EnvelopeViewModel(currentTheme, product, _multiSurfaceBuilderState);
            BindingContext = _viewModel;
            // Read once from the tenant context here and not updated again by this page.
            RetailerCode = App.TenantContext.Code;

            EnvelopeActionButton.Text = multiSurfaceBuilderState.EnvelopeFormActionButtonText;

            Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);

            // Must be assigned before LoadStateSelection, which sets SelectedIndex into this list.
            State.ItemsSource = _viewModel.Regions;

            // Only CA and US get labels and keyboards set here; for any other country code these
            // fields keep what the XAML gives them.
            if (App.CountryCode == CountryCode.CA)
            {
                StateLabel.Text = AppResources.Province;
                AutomationProperties.SetName(State, AppResources.Province);
                ZipLabel.Text = AppResources.SettingsZip;
                ZipCode.Keyboard = Keyboard.Default;
                ZipCode.Placeholder = AppResources.SettingsPostal;
                // Canadian postal codes mix letters and digits, so a keyboard that capitalizes
                // characters is used instead of a numeric one.
                ZipCode.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
            }
            else if (App.CountryCode == CountryCode.US)
            {
                StateLabel.Text = AppResources.State;
                AutomationProperties.SetName(State, AppResources.State);
                ZipLabel.Text = AppResources.SettingsZip;
                // US ZIP codes are digits only, hence the numeric keyboard.
                ZipCode.Keyboard = Keyboard.Numeric;
                ZipCode.Placeholder = AppResources.SettingsZip;
            }

            LoadStateSelection();

            Address.Keyboard = Keyboard.Create(KeyboardFlags.Suggestions);
            City.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeWord);


            //bring focus to the set next field when done
            Name.Completed += (sender, e) => Address.Focus();
            // Pressing Done moves focus from Name to Address to City and ends at the State picker.
            Address.Completed += (sender, e) => City.Focus();
            City.Completed += (sender, e) => State.Focus();
        }

        public RetailerCode RetailerCode { get; set; }

        private void LoadStateSelection()
        {
            // With no saved region, the first entry in Regions is preselected.
            if (string.IsNullOrWhiteSpace(_viewModel.State))
            {
                State.SelectedIndex = 0;
            }
            else
            {
                // If _viewModel.State is "ON" and the region with that code is third in Regions,
                // SelectedIndex becomes 2.
                foreach (var region in _viewModel.Regions)
                {
                    if (region.Code == _viewModel.State)
                    {
                        // Regions builds new objects on each read, so the index is found by
                        // code. If none matches, the picker's selection is left as it was.
                        State.SelectedIndex = _viewModel.Regions.FindIndex(r => r.Code == region.Code);
                    }
                }
            }
        }
        
        /// <summary>
        /// Both commands are executed with a null parameter.
        /// </summary>
        private void EnvelopeActionButton_Clicked(object sender, EventArgs e)
        {
            if (_multiSurfaceBuilderState.IsReviewState)
            {
                _viewModel.SaveCommand.Execute(null);
            }
            else
            {
                _viewModel.ContinueCommand.Execute(null);
            }
        }
    }
}
