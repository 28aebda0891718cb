using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// Shown while the app starts: on first appearance it runs App.InitApp, which replaces
    /// MainPage with the menu and home pages.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : ContentPage
    {
        bool _started;

        public SplashPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (_started)
                return;
            _started = true;

            await ((App)Application.Current).InitApp(SplashText);
        }
    }
}
