/*
 * Shows a Xamarin.Forms page bound to a view model built for the current working product's type,
 * and on each appearance alerts the user when the view model flags no network and the device still
 * lacks internet access.
 */
using System;
using Bradetec.Libraries.Common.Models.Product;
using MvvmHelpers;
using Mobile.Models;
using Mobile.ViewModels;
using Mobile.Services.Project;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Services;
using Xamarin.Essentials;
using Mobile.Helpers;

namespace Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProjectsPage : ContentPage
	{
		ProjectsPageViewModel _viewModel = null;

		private readonly IProjectCache _projectCache = App.Container.GetInstance<IProjectCache>();
		private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();

		public ProjectsPage()
		{
			InitializeComponent();

			// Runs after InitializeComponent, which creates CartToolbarItem from the XAML.
			ViewModel.SetupCartIcon(this, CartToolbarItem);

			// Read once at construction, so this page keeps the product type it started with.
			ProductType productType = App.WorkingProduct.Type;
			_viewModel = new ProjectsPageViewModel(Navigation, productType);

			BindingContext = _viewModel;

		}

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (_viewModel.NoNetworkAvailable)
            {
                var networkConnection = Connectivity.NetworkAccess;

                // Any access level other than full Internet, such as Local or None, triggers the
                // alert.
                if (networkConnection != NetworkAccess.Internet)
                {
                    // The alert is discarded rather than awaited, so OnAppearing returns without
                    // waiting for the user to dismiss it.
                    _ = DisplayAlert(Localization.Resx.AppResources.NoNetworkTitle, Localization.Resx.AppResources.NoNetworkMessage, Localization.Resx.AppResources.OK);
                }
            }
        }
    }
}
