/*
 * Code-behind for a settings page that binds a SettingsPageViewModel and controls when cloud
 * sign-in state is checked. The constructor sets the static SettingsBaseViewModel.CheckSignIns
 * flag, and OnAppearing reads it alongside SigningOut. While a sign-out runs, the page shows a
 * busy overlay until the static OnSignOutsComplete event fires. Otherwise it awaits a fresh
 * sign-in check. Either way, the sign-out button and its divider line follow CloudSourcesSignedIn.
 */
using System;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        private SettingsPageViewModel _viewModel = null;

        public SettingsPage()
        {
            InitializeComponent();

            // The cart toolbar icon is set up only when the tenant reports at least one product
            // type.
            if (App.TenantContext.GetProductTypes().Count > 0)
            {
                Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);
            }

            _viewModel = new SettingsPageViewModel(Navigation);
            BindingContext = _viewModel;
            // Static flag shared through SettingsBaseViewModel, so the first OnAppearing after
            // construction runs the cloud sign-in check.
            SettingsBaseViewModel.CheckSignIns = true;
        }

        protected override async void OnAppearing()
        {
            // Clearing the context before re-assigning the same object makes every binding re-read
            // the values SetupInfo just refreshed.
            BindingContext = null;
            _viewModel.SetupInfo();
            BindingContext = _viewModel;

            if (SettingsBaseViewModel.SigningOut)
            {
                SetActivityIndicator(true);
                // The handler detaches itself when it runs, so each subscription gets one
                // callback.
                SettingsBaseViewModel.OnSignOutsComplete += ViewModel_OnSignOutsComplete;
            }
            else if (SettingsBaseViewModel.CheckSignIns)
            {
                SetActivityIndicator(true);
                await _viewModel.CheckCloudSourceSignIns();
                SetActivityIndicator(false);
                SignoutBtn.IsVisible = _viewModel.CloudSourcesSignedIn;
                SignoutLine.IsVisible = _viewModel.CloudSourcesSignedIn;
            }

            base.OnAppearing();
        }

        private void ViewModel_OnSignOutsComplete()
        {
            SettingsBaseViewModel.OnSignOutsComplete -= ViewModel_OnSignOutsComplete;

            SignoutBtn.IsVisible = _viewModel.CloudSourcesSignedIn;
            SignoutLine.IsVisible = _viewModel.CloudSourcesSignedIn;
            SetActivityIndicator(false);
        }

        private async void NavButton_Clicked(object sender, EventArgs e)
        {
            await App.MainNavgation.PushAsync(new UploadPage());
        }

        private async void PopStack_Clicked(object sender, EventArgs e)
        {
            await App.MainNavgation.PopToRootAsync();
        }

        private async void CancelButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void EditInformation_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ShipToHomePage(true));
        }

        /// <summary>
        /// Toggles between the page content and the gray busy overlay.
        /// </summary>
        private void SetActivityIndicator(bool isBusy)
        {
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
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
    }
}
