/*
 * Lets the user pick where an image should come from and hands that choice to the view model. The
 * constructor builds an ImageSourceViewModel for the given photo action, which also supplies the
 * page title. When a row is tapped, sources other than the device or camera first require internet
 * access, and GooglePhoto also requires the user's consent. The page then shows the busy overlay,
 * runs the view model's command and records a telemetry event. OnAppearing hides the overlay
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ImageSourcePage : ContentPage
	{
		private readonly ITelemetryService _telemetryService = (App.Container.GetInstance<ITelemetryService>());

		/// <summary>
		/// Without an argument the page opens for ProductEdit.
		/// </summary>
		public ImageSourcePage(ChoosePhotoActions choosePhotoAction = ChoosePhotoActions.ProductEdit)
		{
			InitializeComponent();
			this.SetupCartIcon(CartToolbarItem);

			var vm = new ImageSourceViewModel(choosePhotoAction);
			
			Title = vm.ViewTitle;
			BindingContext = vm;
		}

		async void ImageSourceListview_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var listView = sender as ListView;

			if (listView == null)
				return;

			var source = listView.SelectedItem as ImageSourceItem;
			var vm = BindingContext as ImageSourceViewModel;
			
			if (source != null)
			{
				//Web service functionality requires network access
				if (source.RepositorySource != RepositorySource.Device 
				    && source.RepositorySource != RepositorySource.Camera)
				{
					var current = Xamarin.Essentials.Connectivity.NetworkAccess;

					// Only full internet access passes this check, so limited or local-only access
					// also shows the alert.
					if(current != NetworkAccess.Internet)
					{
						await DisplayAlert(AppResources.NoNetworkTitle,
							AppResources.NoNetworkMessage,
							AppResources.OK);
						
						//clear selection
						listView.SelectedItem = null;
						return;
					}
				}

				// Starts as true so that sources other than GooglePhoto skip the consent prompt.
				var userAgreed = true;

				//Google uploads will only work if the user uploads to Google Cloud
				if (source.RepositorySource == RepositorySource.GooglePhoto)
				{
					userAgreed = await DisplayAlert(string.Empty, AppResources.GoogleServerUploadMessage,
						AppResources.Agree, AppResources.Disagree);
				}

				if (userAgreed)
				{
					Device.BeginInvokeOnMainThread(() => SetActivityIndicator(vm.IsBusy));

					vm?.ImageSourceChosenCommand.Execute(source.RepositorySource);
				}

				// The event is recorded for every selected row that gets past the network check,
				// even when the user declined the consent prompt.
				var imageSourceDict = new Dictionary<string, string>
				{
					{"Tenant", App.TenantContext.Code.ToString()},
					{"Method", "ImageSourceListview_ItemTapped"},
					{"ClientId", App.InstallId.ToString()},
					{"RepositorySource", source.RepositorySource.ToString()}
				};
				await _telemetryService.TrackEvent("ImageSourcePage", imageSourceDict);
			}

			// Clears the selection so that no row stays highlighted.
			listView.SelectedItem = null;
		}

		protected override void OnAppearing()
		{
			//make sure we can't get stuck in busy here
			SetActivityIndicator(false);
		}

		/// <summary>
		/// Toggles between the page content and the indicator layers, and greys the background
		/// while busy.
		/// </summary>
		private void SetActivityIndicator(bool isBusy)
		{
			PageStack.IsVisible = !isBusy;
			FrameLayerIndicator.IsVisible = isBusy;
			FrameLayerIndicator.IsRunning = isBusy;
			FrameLayer.IsVisible = isBusy;
			FrameLayer.IsVisible = isBusy;
			BackgroundColor = isBusy ? Color.Gray : Color.White;
		}
	}
}
