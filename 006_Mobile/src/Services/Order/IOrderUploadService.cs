using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Order;
using Mobile.Models;

namespace Mobile.Services.Order
{
    /// <summary>
    /// Raised after an asset is uploaded: its blob path and what was sent (a Photo, a byte count
    /// or the template list).
    /// </summary>
    public delegate void AssetUploadComplete(string path, object asset);

    /// <summary>
    /// Starts orders with the backend and uploads what they are made of.
    /// </summary>
    public interface IOrderUploadService
    {
        int UploadedTemplatesCount { get; set; }
        double UploadedTemplatesSize { get; set; }
        Dictionary<Guid, UploadedAsset> PhotosUploaded { get; }
        event AssetUploadComplete OnAssetUploadComplete;

        Task<StartOrderResult> Start();
        Task<StartOrderResult> Start(string orderId);
        Task<MobileOrder> Process(MobileCart cart);
        Task<bool> Submit(MobileOrder mobileOrder, CancellationToken cancel);
        void UpdateJALVIBEXOrderStatusForUpload(JALVIBEXOrder order, MobileCart cart);
        double GetTotalUploadMB(MobileOrder mobileOrder);
        double CalculateMB(double totalSize);
    }
}
