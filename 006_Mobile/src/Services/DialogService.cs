/*
 * Shows alerts on the page the user is looking at, which the CurrentPage property works out on
 * each call; every method awaits DisplayAlert on that page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mobile.Localization.Resx;
using Xamarin.Forms;

namespace Mobile.Services
{
    /// <summary>
    /// Shows messages as alerts of the page on top of the app.
    /// </summary>
    public class DialogService : IDialogService
    {
        private static Page CurrentPage
        {
            get
            {
                var page = Application.Current?.MainPage;
                if (page is MasterDetailPage masterDetail) page = masterDetail.Detail;
                // The modal check comes before the NavigationPage check because a pushed modal
                // covers the navigation stack. E.g. a MasterDetailPage whose Detail is a
                // NavigationPage showing page X, with no modal, yields X.
                if (page?.Navigation?.ModalStack.Count > 0) return page.Navigation.ModalStack.Last();
                if (page is NavigationPage navigationPage) return navigationPage.CurrentPage ?? page;
                return page;
            }
        }

        public async Task<bool> ShowMessage(string message, string title, string accept = null, string cancel = null, Action onClosed = null)
        {
            bool answer;
            // The one-button DisplayAlert overload returns no answer, so closing it counts as
            // true.
            if (cancel == null)
            {
                await CurrentPage.DisplayAlert(title, message, accept ?? AppResources.OK);
                answer = true;
            }
            else
            {
                answer = await CurrentPage.DisplayAlert(title, message, accept ?? AppResources.OK, cancel);
            }
            // Runs only after the alert has been closed, for both the one-button and two-button
            // forms.
            onClosed?.Invoke();
            return answer;
        }

        public Task ShowMessageBox(string message, string title)
        {
            return CurrentPage.DisplayAlert(title, message, AppResources.OK);
        }

        /// <summary>
        /// The points follow the message, one per line with a bullet.
        /// </summary>
        public Task<bool> ShowMessageBoxWithBulletPoints(string message, string title, string accept, string cancel, string[] bulletPoints)
        {
            // E.g. points ["A", "B"] append a newline, "• A", a newline and "• B" to the message;
            // null leaves the message unchanged.
            var points = bulletPoints == null ? string.Empty : string.Concat(bulletPoints.Select(p => Environment.NewLine + "\u2022 " + p));
            return CurrentPage.DisplayAlert(title, message + points, accept, cancel);
        }

        public Task<bool> ShowCopyrightMessage(string title, string message, string accept, string cancel)
        {
            return CurrentPage.DisplayAlert(title, message, accept, cancel);
        }

        /// <summary>
        /// A hint about a control; shown as a message over the page that holds the control.
        /// </summary>
        public Task BubblePopUp(string message, View target)
        {
            return CurrentPage.DisplayAlert(string.Empty, message, AppResources.OK);
        }
    }
}
