using System.Linq;
using Mobile.Services;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(LoadingPageService))]
namespace Mobile.Services
{
    /// <summary>
    /// Shows the loading page as a popup over the app. Without a page given to InitLoadingPage, a
    /// page with a running activity indicator is used; while it shows, the page stays the same.
    /// </summary>
    public class LoadingPageService : ILoadingPageService
    {
        private PopupPage _loadingPage;

        public bool IsShowing { get; private set; }

        public void InitLoadingPage(ContentPage loadingPage = null)
        {
            if (IsShowing) return;
            _loadingPage = (PopupPage)loadingPage ?? new PopupPage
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
            navigation.PushPopupAsync(_loadingPage, false);
        }

        public void HideLoadingPage()
        {
            if (!IsShowing) return;

            IsShowing = false;
            if (PopupNavigation.Instance.PopupStack.Contains(_loadingPage))
            {
                PopupNavigation.Instance.RemovePageAsync(_loadingPage, false);
            }
        }
    }
}
