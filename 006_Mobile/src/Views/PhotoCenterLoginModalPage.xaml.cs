/*
 * Modal login page that sends field input to its view model's login command and shows the view
 * model's error alert when it asks for one. Completion subscriptions are passed through to the
 * view model. A back press raises a cancel event unless a login or a website visit is under way.
 */
using Mobile.Helpers;
using Mobile.Services.Auth;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PhotoCenterLoginModalPage : BasePage
	{
		public event AuthenticationCanceledEventHandler OnAuthLoginCanceled;
		/// <summary>
		/// Handlers attach to the view model in BindingContext, so subscribing only works once the
		/// constructor has set it.
		/// </summary>
		public event AuthLoginComplete OnAuthLoginComplete
		{
			add
			{
				var vm = BindingContext as PhotoCenterLoginModalPageViewModel;
				vm.OnAuthLoginComplete += value;
			}
			remove
			{
				var vm = BindingContext as PhotoCenterLoginModalPageViewModel;
				vm.OnAuthLoginComplete -= value;
			}

		}
		public PhotoCenterLoginModalPage ()
		{
			InitializeComponent ();

				if (App.TenantContext.GetProductTypes().Count > 0)
				{
				ViewModel.SetupCartIcon(this, CartToolbarItem);
			}

			var vm = new PhotoCenterLoginModalPageViewModel ();
			BindingContext = vm;

			Email.Completed += (sender, e) => { Password.Focus(); };
			LoginScrollView.ScrollToAsync(Password.X, Password.Y, true);
			Password.Completed += (sender, e) => {
				// The button is disabled before the command runs, so a second login can't be
				// started from it meanwhile.
				LoginBtn.IsEnabled = false;
				vm.LoginCommand.Execute(null);
			};

			vm.RequestCorrectLogin += () => {
				DisplayAlert(vm.DisplayError, vm.LoginMessage, vm.Confirm);
			};
		}

		protected override void OnAppearing ()
		{
			var vm = BindingContext as PhotoCenterLoginModalPageViewModel;
			// The flag is cleared each time the page reappears, so a later back press can report
			// cancellation again.
			vm.NavigatingToWebsite = false;
			base.OnAppearing ();
		}

		protected override bool OnBackButtonPressed ()
		{			
			var vm = BindingContext as PhotoCenterLoginModalPageViewModel;

			// Back during a login or a website visit is not reported as cancellation, but base
			// handling still runs.
			if (!vm.LoggingIn && !vm.NavigatingToWebsite) {
				OnAuthLoginCanceled?.Invoke ();
			}

			return base.OnBackButtonPressed ();
		}
	}
}
