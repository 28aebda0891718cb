/*
 * Uploads a list of device photos to blob storage as a named album, then writes a JSON album
 * request blob that references them. The constructor stores the album name and photos, hides the
 * back button and starts StartUploads without awaiting it. StartUploads gets a SAS upload token
 * and sends each photo through TransferToAzureBlob. It pairs each returned blob URL with the
 * photo's display name, then serializes the album request into a separate blob. UploadStatusCtrl
 * shows progress; its watch starts before the photo loop and stops in finally, before any alert.
 * On success the page alerts and pops to root; on failure it offers a retry that reruns
 * StartUploads, or restores the back button and pops to root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.Telemetry.Interfaces;
using Microsoft.WindowsAzure.Storage.Blob;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Services.Order;
using Mobile.Services.Tenant;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UploadingPhotosPage : BasePage
    {
        public List<Photo> Photos { get; set; } = null;
        public string AlbumName { get; set; } = null;
        private readonly ITelemetryService _telemetryService = App.Container
            .GetInstance<ITelemetryService>();
        private IOrderUploadService _orderUploadService = App.Container
            .GetInstance<IOrderUploadService>();
        /// <summary>
        /// Chosen from the tenant code in the constructor and shown only in the success alert.
        /// </summary>
        private string _uploadCompleteMessage;
        /// <summary>
        /// Passed to UploadStatusCtrl and checked by the photo loop; StartUploads replaces it at
        /// the start of each attempt.
        /// </summary>
        private CancellationTokenSource CancelUpload = new CancellationTokenSource();

        public UploadingPhotosPage(string albumName, List<Photo> photosToUpload)
        {
            InitializeComponent();

            AlbumName = albumName;
            Photos = photosToUpload;
            // Keeps the user on the page during the upload; finally makes it visible again before
            // each pop to root.
            ContentPageHelper.SetBackButtonVisibility(false);
            StartUploads();

            if (App.TenantContext.Code == RetailerCode.Mirefen) _uploadCompleteMessage = AppResources.UploadedPhotosToPhotoCenterBodyCA;
            else _uploadCompleteMessage = AppResources.UploadedPhotosToPhotoCenterBody;
        }

        private async Task StartUploads()
        {
            // With no photos the method returns at once: no alert, no navigation, and the back
            // button stays hidden.
            if (Photos == null || Photos.Count <= 0) return;
            bool complete = false;
            // Starts true so that a failure before the album list is read can never be counted as
            // complete in the catch block.
            bool albumExisted = true;

            try
            {
                CancelUpload = new CancellationTokenSource();
                // Albums are matched by display name only.
                albumExisted = (await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).GetAll()).Any(x => x.DisplayName == AlbumName);
                // The status control gets the summed photo sizes as its total; each finished photo
                // then reports its own size.
                var totalUploadSize = _orderUploadService.CalculateMB(Photos.Sum(x => x.Size));
                UploadStatusCtrl.StartUploadStatusWatch(totalUploadSize, true, CancelUpload);

                var pcPhotos = new List<UploadPhotoInfo>();
                
                // The token carries two targets: AssetDestination with AssetSasToken for photos,
                // and UploadDestination with UploadSasToken for the album request.
                var blobSASToken = await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).GetBlobStorageSASForUpload(App.GetInstallId().ToString());
                if (blobSASToken == null)
                {
                    throw new Exception("Failed to retrieve the blob storage token for photo center uploads");
                }
                foreach (var photo in Photos)
                {
                    // Any photo that is off-device or has no path fails the whole attempt; photos
                    // already sent stay in storage, and a retry uploads them again under new
                    // names.
                    if (!photo.IsOnDevice())
                    {
                        throw new Exception("Photos uploaded to photo center must be from the device");
                    }
                    
                    if (string.IsNullOrWhiteSpace(photo.Path))
                    {
                        throw new Exception("Upload photo has no path value");
                    }
                    
                    string blobPhotoPath = await TransferToAzureBlob(photo, blobSASToken);
                    UploadStatusCtrl.UpdateUploadCountString(null, photo.Size);

                    var pcp = new UploadPhotoInfo()
                    {
                        name = photo.DisplayName,
                        url = blobPhotoPath
                    };
                    
                    pcPhotos.Add(pcp);

                    // Cancellation is checked only after a photo finishes, so a running transfer
                    // completes first; the exception then takes the same catch path as any
                    // failure.
                    if (CancelUpload.IsCancellationRequested)
                    {
                        throw new TaskCanceledException();
                    }
                }

                var uploadAlbumPhotosRequestBody = App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).GetUploadAlbumRequest(AlbumName, pcPhotos);

                var orderFormat = OrderFormat.Json;
                // The album request goes to UploadDestination under UploadSasToken, separate from
                // AssetDestination, which holds the photos. Its name is a fresh GUID plus the JSON
                // extension.
                var uploadPath = OrderUploadService.BuildPath(blobSASToken.UploadDestination, Guid.NewGuid().ToString() + OrderFormatHelper.GetExtension(orderFormat), blobSASToken.UploadSasToken);

                var serializedCPCUpload = JsonConvert.SerializeObject(uploadAlbumPhotosRequestBody);
                var orderBlob = new CloudBlockBlob(new Uri(uploadPath));
                var uploadBytes = OrderUploadService.StringToBytes(serializedCPCUpload);

                using (var memoryStream = new System.IO.MemoryStream(uploadBytes))
                    await orderBlob.UploadFromStreamAsync(memoryStream);

                complete = true;
            }
            catch (Exception ex)
            {
                // The album list is read again to see whether the album appeared during this
                // attempt.
                var albums = await App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).GetAll();
                // A failure can still leave the album created, for example when the album request
                // blob was written but a later step threw. Finding an album with the same display
                // name that did not exist before this attempt therefore counts the attempt as complete.
                if (!albumExisted && albums.Any(x => x.DisplayName == AlbumName))
                {
                    complete = true;
                }

                _telemetryService.TrackError(ex, new Dictionary<string, string> { {"UploadingPhotosPage::StartUploads", "Error"} });
            }
            finally
            {
                UploadStatusCtrl.StopUploadStatusWatch();
                if (complete)
                {
                    await DisplayAlert(AppResources.UploadsComplete, _uploadCompleteMessage, AppResources.Continue);
                    ContentPageHelper.SetBackButtonVisibility(true);
                    await Navigation.PopToRootAsync();
                }
                else
                {
                    // Retry reruns the whole method: new token, and every photo is uploaded again.
                    var doRetry = await DisplayAlert(AppResources.UploadIncompleteTitle, AppResources.UploadIncompleteBody, AppResources.Retry, AppResources.Cancel);

                    if (doRetry)
                    {
                        StartUploads();
                    }
                    else
                    {
                        ContentPageHelper.SetBackButtonVisibility(true);
                        await Navigation.PopToRootAsync();
                    }
                }
            }
        }

        public async Task<string> TransferToAzureBlob(Photo photo, PhotoCenterUploadResult blobSASToken)
        {
            try
            {
                // The GUID prefix keeps blob names unique when display names repeat or a retry
                // resends a photo, e.g. "IMG_1.jpg" becomes "{guid}-IMG_1.jpg".
                var imageName = Guid.NewGuid().ToString() + "-" + photo.DisplayName;
                // The returned URL keeps the SAS token, so the album request stores
                // "{AssetDestination}/{guid}-IMG_1.jpg{AssetSasToken}" as the photo's url.
                var blobUrl = $"{blobSASToken.AssetDestination}{System.IO.Path.AltDirectorySeparatorChar}{imageName}{blobSASToken.AssetSasToken}";
                var blob = new CloudBlockBlob(new Uri(blobUrl));
                // The content type is fixed whatever the photo's real format.
                blob.Properties.ContentType = "image/jpg";

                // Full-size bytes are read into memory before the transfer starts.
                var bytes = await photo.GetBytesAsync(MediaSize.Full);

                using (var msWrite = new System.IO.MemoryStream(bytes))
                {
                    msWrite.Position = 0;
                    await blob.UploadFromStreamAsync(msWrite);
                }

                return blobUrl;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so it never leaves this page, whatever
        /// the back button's visibility.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            return true;
        }
    }
}
