using System.Linq;
using Mobile.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(LoadingPageService))]
namespace Mobile.Services
{
    /// <summary>
    /// Shows the loading page as a modal page of the app's navigation. Without a page given to
    /// InitLoadingPage, a page with a running activity indicator is used.
    /// </summary>
    public class LoadingPageService : ILoadingPageService
    {
        private ContentPage _loadingPage;

        public bool IsShowing { get; private set; }

        public void InitLoadingPage(ContentPage loadingPage = null)
        {
            _loadingPage = loadingPage ?? new ContentPage
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.4),
                Content = new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center }
            };
        }

        public void ShowLoadingPage()
        {
            if (IsShowing) return;
            if (_loadingPage == null) InitLoadingPage();

            var navigation = App.MainNavgation ?? Application.Current?.MainPage?.Navigation;
            if (navigation == null) return;

            IsShowing = true;
            navigation.PushModalAsync(_loadingPage, false);
        }

        public void HideLoadingPage()
        {
            if (!IsShowing) return;

            IsShowing = false;
            var navigation = App.MainNavgation ?? Application.Current?.MainPage?.Navigation;
            if (navigation != null && navigation.ModalStack.Contains(_loadingPage))
            {
                navigation.PopModalAsync(false);
            }
        }
    }
}
