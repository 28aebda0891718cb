using Xamarin.Forms;

namespace Mobile.Services
{
    /// <summary>
    /// A busy page shown over the app while work runs.
    /// </summary>
    public interface ILoadingPageService
    {
        bool IsShowing { get; }
        void InitLoadingPage(ContentPage loadingPage = null);
        void ShowLoadingPage();
        void HideLoadingPage();
    }
}
