// Stand-in for Forms9Patch.ModalPopup: a popup that is shown on the popup stack while IsVisible is
// true; Cancel hides it and raises Cancelled, as does a touch on the page overlay when
// CancelOnPageOverlayTouch is set.
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Forms9Patch
{
    public class ModalPopup : PopupPage
    {
        readonly bool _ready;

        public ModalPopup(VisualElement target = null, bool retain = false)
        {
            Target = target;
            IsVisible = false;
            _ready = true;
        }

        public VisualElement Target { get; }

        /// <summary>
        /// Margin, the outline, shadow and PageOverlayColor are only stored and never drawn here,
        /// whereas Forms9Patch applies them to the popup's frame and page overlay.
        /// </summary>
        public Thickness Margin { get; set; }

        public float OutlineRadius { get; set; }

        public float OutlineWidth { get; set; }

        public Color OutlineColor { get; set; }

        public bool HasShadow { get; set; }

        public Color PageOverlayColor { get; set; }

        public bool CancelOnPageOverlayTouch { get; set; } = true;

        public event EventHandler Cancelled;

        public void Cancel(object trigger = null)
        {
            IsVisible = false;
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        public Task CancelAsync(object trigger = null)
        {
            Cancel(trigger);
            return Task.CompletedTask;
        }

        protected override bool OnBackgroundClicked()
        {
            if (CancelOnPageOverlayTouch)
                Cancel();
            return false;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (!_ready || propertyName != IsVisibleProperty.PropertyName)
                return;
            var shown = PopupNavigation.Instance.PopupStack.Contains(this);
            if (IsVisible && !shown)
                PopupNavigation.Instance.PushAsync(this);
            else if (!IsVisible && shown)
                PopupNavigation.Instance.RemovePageAsync(this);
        }
    }
}
