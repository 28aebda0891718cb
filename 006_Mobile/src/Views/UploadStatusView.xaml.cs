using System;
using System.Threading;
using Bradetec.Libraries.Common.Models;
using Mobile.Services.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// Upload progress in megabytes with a Cancel button. The photo center upload reports each
    /// photo itself (UpdateUploadCountString); for an order upload the view follows the order
    /// upload service's OnAssetUploadComplete.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UploadStatusView : ContentView
    {
        private readonly IOrderUploadService _orderUploadService = App.Container.GetInstance<IOrderUploadService>();
        private double _totalMB;
        private double _uploadedMB;
        private bool _followsOrderUpload;
        private CancellationTokenSource _cancelUpload;

        public UploadStatusView()
        {
            InitializeComponent();
        }

        /// <param name="totalMB">Size of everything to upload, in megabytes.</param>
        /// <param name="reportedByCaller">True when the caller reports each upload itself.</param>
        public void StartUploadStatusWatch(double totalMB, bool reportedByCaller, CancellationTokenSource cancelUpload)
        {
            _totalMB = totalMB;
            _uploadedMB = 0;
            _cancelUpload = cancelUpload;
            CancelUploadButton.IsEnabled = true;
            if (!reportedByCaller && !_followsOrderUpload)
            {
                _orderUploadService.OnAssetUploadComplete += UpdateUploadCountString;
                _followsOrderUpload = true;
            }
            ShowProgress();
        }

        public void StopUploadStatusWatch()
        {
            if (_followsOrderUpload)
            {
                _orderUploadService.OnAssetUploadComplete -= UpdateUploadCountString;
                _followsOrderUpload = false;
            }
            _cancelUpload = null;
        }

        /// <summary>
        /// Adds an uploaded asset: a Photo counts its file size, a number counts as bytes, anything
        /// else (the template list) adds nothing.
        /// </summary>
        public void UpdateUploadCountString(string path, object asset)
        {
            double bytes = 0;
            if (asset is Photo photo)
                bytes = photo.Size;
            else if (asset is IConvertible convertible)
                bytes = convertible.ToDouble(null);

            _uploadedMB = Math.Min(_totalMB, _uploadedMB + bytes / 1e+6);
            Device.BeginInvokeOnMainThread(ShowProgress);
        }

        private void ShowProgress()
        {
            UploadProgress.Progress = _totalMB > 0 ? _uploadedMB / _totalMB : 0;
            UploadCount.Text = $"{_uploadedMB:0.0} / {_totalMB:0.0} MB";
        }

        private void CancelUploadButton_Clicked(object sender, EventArgs e)
        {
            CancelUploadButton.IsEnabled = false;
            _cancelUpload?.Cancel();
        }
    }
}
