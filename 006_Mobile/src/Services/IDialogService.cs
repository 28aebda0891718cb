using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.Services
{
    /// <summary>
    /// Messages shown over the current page.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// True when the shopper takes the accept button; a message without a cancel button
        /// answers true once it is closed.
        /// </summary>
        Task<bool> ShowMessage(string message, string title, string accept = null, string cancel = null, Action onClosed = null);
        Task ShowMessageBox(string message, string title);
        Task<bool> ShowMessageBoxWithBulletPoints(string message, string title, string accept, string cancel, string[] bulletPoints);
        Task<bool> ShowCopyrightMessage(string title, string message, string accept, string cancel);
        Task BubblePopUp(string message, View target);
    }
}
