/*
 * Turns a mobile cart into an order and uploads its parts to blob storage under shared-access
 * tokens returned by the order-starting service. Process calls Start to get a StartOrderResult
 * (destinations and SAS tokens), then CartToOrder builds the order, its render templates, device
 * photos and preview. Submit uploads these in a fixed order: photos, one compressed template file,
 * the preview, the serialized order, and optionally a photo-center album request. Each upload goes
 * through Upload, which re-checks the blob's MD5 and retries when the token allows reading. The
 * album request body is kept in a field shared by the size estimate and Submit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Models.Functions;
using Newtonsoft.Json;
using Xamarin.Forms;
using JalvibexStrings = Bradetec.Libraries.Localization.JalvibexStrings;
using Orientation = Bradetec.Libraries.Common.Enumerations.Orientation;
using SpecificationKey = Bradetec.Libraries.Common.Models.Extensions.SpecificationKey;
using Template = Bradetec.Libraries.TemplateRender.Template;
using ITelemetryService = Bradetec.Libraries.Telemetry.Interfaces.ITelemetryService;
using Mobile.Services.Config;

namespace Mobile.Services.Order
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;
    using ObjectType = Bradetec.Libraries.TemplateRender.ObjectType;

    internal class OrderUploadService : IOrderUploadService
    {
        /// <summary>
        /// Dependencies are resolved from the app container when the service is constructed, so the
        /// container must be set up before this class is created.
        /// </summary>
        private readonly IServiceApi _serviceApi = App.Container.GetInstance<IServiceApi>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        /// <summary>
        /// Despite the field name, this is the JWT service; Start uses it to get the bearer token
        /// for the order-starter API call.
        /// </summary>
        private readonly IJwtService _configService = App.Container.GetInstance<IJwtService>();

        public int UploadedTemplatesCount { get; set; } = 0;

        public double UploadedTemplatesSize { get; set; } = 0;

        /// <summary>
        /// Only read in this class: UploadOrderPhotosToPhotoCenter skips the album upload when this
        /// dictionary is empty.
        /// </summary>
        public Dictionary<Guid, UploadedAsset> PhotosUploaded { get; private set; } = new Dictionary<Guid, UploadedAsset>();

        /// <summary>
        /// Album request shared between EstimateAlrezaPhotoCenterUploadSize, which builds it, and
        /// Submit, which builds it only if it is still null and then uploads it.
        /// </summary>
        private UploadAlbumPhotosRequestBody _uploadAlbumPhotosRequestBody;

        /// <summary>
        /// Write-only, so a caller can supply a prebuilt album request that Submit will use instead
        /// of building one.
        /// </summary>
        public UploadAlbumPhotosRequestBody UploadAlbumPhotosRequestBody
        {
            set { _uploadAlbumPhotosRequestBody = value; }
        }

        /// <summary>
        /// Raised after each successful upload with the blob path; the second argument varies by
        /// asset: a byte count, the Photo, or the template list.
        /// </summary>
        public event AssetUploadComplete OnAssetUploadComplete;

        /// <summary>
        /// Starts a new order; the empty order ID is passed on as the request's OrderId.
        /// </summary>
        public Task<StartOrderResult> Start()
        {
            return Start(string.Empty);
        }

        /// <summary>
        /// Asks the order-starter API for a StartOrderResult for the given order ID. Any failure of
        /// the HTTP call or of JSON parsing is reported to telemetry and null is returned instead
        /// of throwing.
        /// </summary>
        public async Task<StartOrderResult> Start(string orderId)
        {
            var req = new StartOrderRequest(App.MobileApp.ClientDetails)
            {
                OrderId = orderId
            };

            // Telemetry is best effort here: a failure to log must not stop the order from
            // starting.
            try
            {
                var orderRequestDict = new Dictionary<string, string> {
                    { "Tenant", req.Tenant },
                    { "ClientId", req.ClientId.ToString() },
                    { "OrderId", req.OrderId },
                };

                await _telemetryService.TrackEvent("StartOrder", orderRequestDict).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // If AppCenter is the issue, thats ok...
            }

            try
            {
                var token = await _configService.GetToken(App.MobileApp.ClientDetails);
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.OrderStarter), req, token).ConfigureAwait(false);
 
                return JsonConvert.DeserializeObject<StartOrderResult>(result);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                            {
                                { "Method", "OrderUploadService::Start" },
                                { "ClientId", req.ClientId.ToString() },
                                { "OrderId", req.OrderId }
                            }
                        ).ConfigureAwait(false);
            }

            // Reached only after the catch above, so null means the order could not be started.
            return null;
        }

        /// <summary>
        /// Restarts the order with the cart's existing order ID, so cart.StartOrderResult must be
        /// non-null on entry; it is replaced by the new result, and a null result ends processing
        /// with null before any order is built.
        /// </summary>
        public async Task<MobileOrder> Process(MobileCart cart)
        {
            cart.StartOrderResult = await Start(cart.StartOrderResult.OrderId);

            if (cart.StartOrderResult == null) return null;

            return await CartToOrder(cart);
        }

        /// <summary>
        /// Returns true only when every upload step finished. Storage and other exceptions are both
        /// logged with the order ID and turn into false, and a cancellation seen after photos or
        /// templates also returns false. Preview and order uploads do not check the token, so once
        /// templates are done they always run.
        /// </summary>
        public async Task<bool> Submit(MobileOrder mobileOrder, System.Threading.CancellationToken cancel)
        {
            StartOrderResult startOrderResult = mobileOrder.StartOrderResult;

            try
            {                
                await SubmitPhotos(mobileOrder.Photos, startOrderResult, cancel);
                if (cancel.IsCancellationRequested) return false;
                
                await SubmitTemplates(mobileOrder.Templates, startOrderResult, cancel);
                if (cancel.IsCancellationRequested) return false;
                
                await SubmitPreview(mobileOrder.Preview, startOrderResult);
                await SubmitOrder(mobileOrder.JalvibexOrder, startOrderResult);     

                // The photo-center flag is read from the app's current cart, not from mobileOrder.
                if (!App.CartLandingPage.CurrentCart.UploadImagesToPhotoCenter)
                {
                    return true;
                }

                // Reuses a body built earlier by the size estimate or set through the property;
                // only builds one when none exists.
                if (_uploadAlbumPhotosRequestBody == null)
                {
                    CreateUploadPhotosRequest(mobileOrder.Photos);
                }

                await UploadOrderPhotosToPhotoCenter(startOrderResult);
      
                return true;
            }
            catch (StorageException se)
            {
                await SubmitAppCenterExceptionForOrderResult(startOrderResult, se).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                await SubmitAppCenterExceptionForOrderResult(startOrderResult, ex).ConfigureAwait(false);
            }

            return false;
        }

        /// <summary>
        /// Builds the album request as a side effect, so the same body is later uploaded by Submit,
        /// and returns the length in UTF-8 bytes of its JSON.
        /// </summary>
        private int EstimateAlrezaPhotoCenterUploadSize(List<Photo> photos)
        {
            CreateUploadPhotosRequest(photos);

            var serializedAlbumInfo = JsonConvert.SerializeObject(_uploadAlbumPhotosRequestBody);
            var albumInfoBytes = StringToBytes(serializedAlbumInfo);

            return albumInfoBytes.Length;
        }

        /// <summary>
        /// Each photo URL includes the asset SAS token so the photo center can read the blob. The
        /// StartOrderResult is taken from the app's current cart, not passed in, so that cart's
        /// order must be started first.
        /// </summary>
        private void CreateUploadPhotosRequest(List<Photo> photos)
        {
            List<UploadPhotoInfo> photosInfo = new List<UploadPhotoInfo>();
            var sor = App.CartLandingPage.CurrentCart.StartOrderResult;

            foreach (var photo in photos)
            {
                // Photos whose path starts with "/data" get no entry in the album request.
                if (photo.Path.StartsWith("/data")) continue;

                var photoInfo = new UploadPhotoInfo
                {
                    url = BuildAssetPath(sor, photo.GetFileName(), includeToken: true),
                    name = photo.DisplayName
                };

                photosInfo.Add(photoInfo);
            }

            _uploadAlbumPhotosRequestBody = App.CloudProvider.GetProvider(RepositorySource.AlrezaPhoto).GetUploadAlbumRequest(sor.OrderId, photosInfo);
        }

        /// <summary>
        /// Uploads the serialized album request as a JSON blob named after the order ID under the
        /// upload destination, validated only if the upload token allows it.
        /// </summary>
        private async Task UploadOrderPhotosToPhotoCenter(StartOrderResult orderResult)
        {
            if (PhotosUploaded.Count > 0)
            {
                var orderFormat = OrderFormat.Json;
                var uploadPath = BuildAlrezaPhotoCenterUploadPath(orderResult, orderResult.OrderId, orderFormat);
                var serializedCPCUpload = JsonConvert.SerializeObject(_uploadAlbumPhotosRequestBody);
                var orderBlob = new CloudBlockBlob(new Uri(uploadPath));
                var uploadBytes = StringToBytes(serializedCPCUpload);
                var validate = ShouldValidateUpload(orderResult.UploadSasToken);

                await Upload(orderBlob, uploadBytes, validate);
      
                OnAssetUploadComplete?.Invoke(uploadPath, uploadBytes.Length);
            }
        }

        /// <summary>
        /// Reads the full-size bytes and stores them under the asset destination using the photo's
        /// file name, so two photos with the same file name land on the same blob.
        /// </summary>
        private async Task SubmitPhoto(Photo photo, StartOrderResult sor)
        {
            var bytes = await photo.GetBytesAsync(MediaSize.Full);
            var assetPath = BuildAssetPath(sor, photo.GetFileName());
            var photoBlob = new CloudBlockBlob(new Uri(assetPath));
            var validate = ShouldValidateUpload(sor.AssetSasToken);

            await Upload(photoBlob, bytes, validate);
            OnAssetUploadComplete?.Invoke(assetPath, photo);
        }

        /// <summary>
        /// A missing preview is logged as an event and skipped rather than failing the submit;
        /// otherwise it is stored as "&lt;orderId&gt;.jpg" among the assets.
        /// </summary>
        private async Task SubmitPreview(byte[] preview, StartOrderResult sor)
        {
            if (preview == null)
            {
                await _telemetryService.TrackEvent(nameof(OrderUploadService), new Dictionary<string, string> {{ "Method", "SubmitPreview" }, { "Preview", "IsNull" }});
                return;
            }

            var previewPath = BuildAssetPath(sor, sor.OrderId + ".jpg");
            var previewBlob = new CloudBlockBlob(new Uri(previewPath));
            var validate = ShouldValidateUpload(sor.AssetSasToken);

            await Upload(previewBlob, preview, validate);
        }

        /// <summary>
        /// Returns the MD5 hash as base64, the same form the storage library reports in a blob's
        /// ContentMD5, so IsUploaded can compare the strings directly.
        /// </summary>
        public string GetMD5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(bytes);
                return Convert.ToBase64String(hash);
            }
        }

        /// <summary>
        /// Total upload size in megabytes: the order's own size plus, when photo-center upload is
        /// on, the album request size. That estimate also builds and stores the album request.
        /// </summary>
        public double GetTotalUploadMB(MobileOrder mobileOrder)
        {
            var sizeInBytes = mobileOrder.GetSize();

            if (App.CartLandingPage.CurrentCart.UploadImagesToPhotoCenter)
            {
                sizeInBytes += EstimateAlrezaPhotoCenterUploadSize(mobileOrder.Photos);
            }

            sizeInBytes = CalculateMB(sizeInBytes);

            return sizeInBytes;
        }

        /// <summary>
        /// Uses decimal megabytes: 2,500,000 bytes gives 2.5, not about 2.38 as with 1,048,576 per
        /// MB.
        /// </summary>
        public double CalculateMB(double totalSize)
        {
            var totalMb = 0.0;

            totalMb = totalSize / 1e+6;

            return totalMb;
        }

        #region Order
        /// <summary>
        /// Serializes the order as JSON and stores it under the order destination, named by the
        /// order's ID plus the JSON format extension, with the order SAS token.
        /// </summary>
        private async Task SubmitOrder(JALVIBEXOrder order, StartOrderResult orderResult)
        {            
            var orderFormat = OrderFormat.Json;
            var orderPath = BuildOrderPath(orderResult, order.OrderInformation.ID, orderFormat);
            var serializedOrder = order.Serialize(orderFormat);
            var orderBlob = new CloudBlockBlob(new Uri(orderPath));
            var orderBytes = StringToBytes(serializedOrder);
            var validate = ShouldValidateUpload(orderResult.OrderSasToken);
            
            await Upload(orderBlob, orderBytes, validate);
            OnAssetUploadComplete?.Invoke(orderPath, orderBytes.Length);
        }
        #endregion

        #region Templates
        /// <summary>
        /// All templates go into one file, "&lt;orderId&gt;.btj", as compressed UTF-8 JSON.
        /// Cancellation is checked only before starting, not during the upload.
        /// </summary>
        private async Task SubmitTemplates(List<Template> templates, StartOrderResult sor, System.Threading.CancellationToken cancel)
        {
            if (cancel.IsCancellationRequested) return;
            
            var json = await TemplateHelper.SaveJson(templates);                

            #region Save json
            var assetPath = BuildTemplateAssetPath(sor, sor.OrderId + ".btj");
            var templateBlob = new CloudBlockBlob(new Uri(assetPath));
            var bytes = TemplateHelper.Compress(StringToBytes(json));
            var validate = ShouldValidateUpload(sor.TemplateSasToken);
            
            await Upload(templateBlob, bytes, validate);
            OnAssetUploadComplete?.Invoke(assetPath, templates);
            #endregion
        }
        #endregion

        #region Assets
        /// <summary>
        /// Uploads photos one at a time in list order; on cancellation it stops before the next
        /// photo, leaving earlier photos already uploaded.
        /// </summary>
        private async Task SubmitPhotos(List<Photo> photos, StartOrderResult sor, System.Threading.CancellationToken cancel)
        {
            foreach (var photo in photos)
            {
                if (cancel.IsCancellationRequested)
                {
                    break;
                }

                await SubmitPhoto(photo, sor);
            }
        }
        #endregion

        #region Cart Handling
        /// <summary>
        /// Builds the order from the cart: bill-to and ship-to IDs are overwritten with the install
        /// ID, and the money fields are cast from the cart's decimals to doubles. Only MobilePrint
        /// cells become order items; their templates are collected in cart order, and the device
        /// photos to upload are derived from those templates.
        /// </summary>
        private async Task<MobileOrder> CartToOrder(MobileCart cart)
        {
            var clientDetails = App.MobileApp.ClientDetails;
            var tenant = clientDetails.Tenant;
            var installId = clientDetails.ClientId.ToString();
            
            cart.BillTo.ID = installId;
            cart.ShipTo.ID = installId;
            var order = new JALVIBEXOrder();

            order.Initialize(cart.StartOrderResult.OrderId, Guid.NewGuid(), cart.BillTo, cart.ShipTo, tenant);
            order.CreateBirthCertificate(JALVIBEXOrderOrigin.OriginType.Mobile, installId, "Mobile", App.CultureInfo.Name);
            order.BirthCertificate.SourceID.AppVersion = App.VersionFriendly;
            order.OrderInformation.PickupLocation = cart.PickupLocation;
            order.OrderInformation.UserCredentials.Username = cart.MembershipNumber;
            order.OrderInformation.Payment.Shipping = (double)cart.ShippingCost;
            order.OrderInformation.ShippingMethod = cart.ShippingMethod.ToString();
            order.OrderInformation.ShippingDescription = cart.ShippingMethodDescription;
            order.OrderInformation.Payment.SubTotal = (double)cart.SubTotal;
            order.OrderInformation.Payment.TaxRate = (double)cart.TaxRate;
            order.OrderInformation.Payment.Tax = (double)cart.Tax;
            order.OrderInformation.Payment.Total = (double)cart.Total;
            order.OrderInformation.Payment.Type = (int)GetPaymentType(cart);
            var assets = new List<Template>();
            var preview = await cart.GetPreviewPhoto();
            
            foreach (var cell in cart.CartCells)
            {
                if (cell is MobilePrint print) AddItem(print, cart, order, ref assets);
            }

            return new MobileOrder
            {
                JalvibexOrder = order,
                Templates = assets,
                Photos = TemplateHelper.GetDevicePhotos(assets),
                Preview = preview,
                StartOrderResult = cart.StartOrderResult
            };
        }

        /// <summary>
        /// This is not idempotent, because each call subtracts the discount again. Call
        /// UpdateJALVIBEXOrderStatusForUpload once per order. Example: UnitTotal 10, DiscountTotal 2
        /// and DisplayQuantity 4 give UnitTotal 8 and UnitPrice 2. A DisplayQuantity of 0 yields an
        /// infinite or NaN price, since this is double division.
        /// </summary>
        private void CalculateUnitPriceBasedOnTotalDiscount(JALVIBEXOrder order)
        {
            foreach (var item in order.OrderItems)
            {
                item.UnitTotal -= item.DiscountTotal;
                item.UnitPrice = item.UnitTotal / item.DisplayQuantity;
            }
        }

        /// <summary>
        /// The order of these steps matters. Unit prices are reduced by item discounts first.
        /// Shipping is then spread over items, and the payment subtotal is recalculated from the
        /// cart. Specifics are appended last, so a second call adds duplicate entries as well as
        /// subtracting discounts again.
        /// </summary>
        public void UpdateJALVIBEXOrderStatusForUpload(JALVIBEXOrder order, MobileCart cart)
        {
            CalculateUnitPriceBasedOnTotalDiscount(order);
            UpdateItemShippingCosts(order);
            AdjustForDiscounts(order, cart);
            AddOrderSpecifics(order, cart);
        }

        /// <summary>
        /// With a null discount list the payment is left unchanged. Example: discounts of 2 and 3,
        /// both code "A", give Discount 5, DiscountCode "A" and SubTotal equal to cart.SubTotal
        /// minus 5. An empty list gives 0, an empty code and the plain cart subtotal.
        /// </summary>
        private static void AdjustForDiscounts(JALVIBEXOrder order, MobileCart cart)
        {
            if (cart.Discounts != null)
            {
                order.OrderInformation.Payment.Discount = cart.Discounts.Sum(x => x.TotalDiscount);
                order.OrderInformation.Payment.DiscountCode = string.Join(",", cart.Discounts.Select(x => x.PromoCode).Distinct());
                order.OrderInformation.Payment.SubTotal = (double)cart.SubTotal - order.OrderInformation.Payment.Discount;
            }
        }

        /// <summary>
        /// The photo-center flag is always recorded; the two address flags are recorded only for
        /// ship-to-home carts, each as the negation of the matching "continue with" choice.
        /// </summary>
        private static void AddOrderSpecifics(JALVIBEXOrder order, MobileCart cart)
        {
            AddOrderSpecific(order, SpecificationKey.UploadOrderImagesToCPC, cart.UploadImagesToPhotoCenter);

            if (cart.IsShipToHome())
            {
                AddOrderSpecific(order,SpecificationKey.UsedOriginalAddress, !cart.ContinueWithSuggestedAddress);
                AddOrderSpecific(order,SpecificationKey.ValidAddress, !cart.ContinueWithEnteredAddress);
            }
        }

        /// <summary>
        /// Creates the specifics list on first use and appends without checking for an existing
        /// key; the value is stored as "True" or "False".
        /// </summary>
        private static void AddOrderSpecific(JALVIBEXOrder order, SpecificationKey key, bool value)
        {
            if (order.OrderInformation.Specifics is null)
            {
                order.OrderInformation.Specifics = new List<JALVIBEXSpecific>();
            }

            order.OrderInformation.Specifics.Add(new JALVIBEXSpecific { Key = key.ToString(), Value = value.ToString() });
        }

        /// <summary>
        /// Zero shipping leaves all items untouched. Otherwise the divisor is the order's
        /// ItemCount, including items that keep their own cost. Example: shipping 9 and ItemCount 3
        /// give 3 to each item whose ShippingTotal is still 0.
        /// </summary>
        private static void UpdateItemShippingCosts(JALVIBEXOrder order)
        {
            if (order.OrderInformation.Payment.Shipping == 0) return;
            
            // Apply shipping cost per item since no discretion is given showing/collecting shipping costs per SKU.
            // If discretion is added, this should be fixed up to sum the shipping total for each item that is 
            // configured to cost the customer.  The remaining SKUs should be free, but are not at this time.
            var shippingPerItem = order.OrderInformation.Payment.Shipping / order.OrderInformation.ItemCount;

            foreach (var item in order.OrderItems)
            {
                if (item.ShippingTotal != 0) continue;

                item.ShippingTotal = shippingPerItem;
            }
        }

        /// <summary>
        /// Returns the first item whose ProductID matches, or null when none does.
        /// </summary>
        private static JALVIBEXOrderItem GetItemByProductCode(JALVIBEXOrder order, int productId)
        {
            foreach (var item in order.OrderItems)
            {
                if (item.ProductID == productId) return item;
            }

            return null;
        }

        /// <summary>
        /// Only print-type products are merged into an existing item with the same product code;
        /// every other product always gets a new item. addItem is true only for a new item, telling
        /// the caller to add it to the order.
        /// </summary>
        private static JALVIBEXOrderItem GetItem(MobilePrint printItem, MobileCart cart, JALVIBEXOrder order, out bool addItem)
        {
            JALVIBEXOrderItem item = null;
            addItem = false;

            if (printItem.IsProductTypePrint())
            {
                item = GetItemByProductCode(order, printItem.ProductCode);
            }

            if (item == null)
            {
                item = CreateItem(printItem, cart, order);
                addItem = true;
            }
            else
            {
                item = AppendItem(printItem, cart, item);
            }
            
            return item;
        }

        /// <summary>
        /// Ship-to-home orders are paid by credit card; all others are paid at pickup.
        /// </summary>
        private static PaymentType GetPaymentType(MobileCart cart) => cart.IsShipToHome() ? PaymentType.CreditCard : PaymentType.AtPickup;

        /// <summary>
        /// Starts the item with Quantity 0 and DisplayQuantity 1; AddItem later recomputes
        /// DisplayQuantity and ClientSKU from the attached images. Description and ExtraDescription
        /// both get the product summary.
        /// </summary>
        private static JALVIBEXOrderItem CreateItem(MobilePrint printItem, MobileCart cart, JALVIBEXOrder order)
        {
            var product = printItem.Product;
            var item = new JALVIBEXOrderItem
            {
                ID = order.GetNextOrderItemId(),
                GUID = Guid.NewGuid(),
                ProductID = printItem.ProductCode,
                ClientSKU = SkuCalculator.GetLabSku(printItem.Product, cart.CalculateTotalQuantity(printItem), cart.IsShipToHome()),
                ProductKey = product.Sku,
                Description = printItem.PhotoProductSummaryStr,
                ExtraDescription = printItem.PhotoProductSummaryStr,
                Descriptor = string.Empty,
                Quantity = 0,
                FulfillQuantity = 1,
                DisplayQuantity = 1,
                FulfillmentType = (int)printItem.FulfillmentType,
                UnitPrice = (double)cart.GetUnitPrice(printItem),
                UnitTotal = (double)cart.GetTotalPrice(printItem),
                TotalKB = TemplateHelper.GetTotalPhotoKB(printItem.Template),
                AutoCorrect = printItem.AutoCorrect ? 1 : 0,
                ShippingMethod = (long)cart.ShippingMethod,
                ShippingDescription = cart.ShippingMethodDescription,
                ShippingTotal = (double)printItem.ShippingTotal,
            };

            item.AddOption(product.Sku);
            item.AddOption(SpecificationKey.SizeForPrinter, product);
            item.AddOption(SpecificationKey.Material, product);
            item.AddOption(SpecificationKey.SourceOption, product);
            item.SetSpecific(SpecificationKey.Producer, product);
            item.SetSpecific(SpecificationKey.ProductType, product.Type.Name);
            item.SetSpecific(SpecificationKey.FulfillmentDateMax, printItem.GetFulfillmentDate(FulfillmentDateType.Max));
            item.SetSpecific(SpecificationKey.FulfillmentDateMin, printItem.GetFulfillmentDate(FulfillmentDateType.Min));
            
            if (printItem.IsProductTypePrint()) item.SetSpecific(SpecificationKey.Finish, printItem.FinishString);
            // Multi-page products record a total page count only when the print's extra info has
            // that key.
            if (printItem.Product.Type.Attributes.IsMultiPage(App.CultureInfo.Name))
            {
                if (printItem.AdditionalInfo.ContainsKey(SpecificationKey.TotalPages.ToString()))
                    item.SetSpecific(SpecificationKey.TotalPages, printItem.AdditionalInfo[SpecificationKey.TotalPages.ToString()]);
            }
            
            if (printItem.Border) item.AddOption(SpecificationKey.ImageBorders, product);

            // Discounts are matched to this print by its Id. After copying, the item's discount
            // price and total are the sums over all matching entries.
            if (cart.Discounts != null && cart.Discounts.Any(x => x.Id == printItem.Id))
            {
                var discounts = cart.Discounts.Where(x => x.Id == printItem.Id).ToList();

                AddDiscountsToJALVIBEXOrderItem(discounts, item);

                item.DiscountPrice = item.Discounts.Sum(x => x.DiscountUnitPrice);
                item.DiscountTotal = item.Discounts.Sum(x => x.TotalDiscount);
            }

            return item;
        }

        /// <summary>
        /// Copies each discount onto the item with its Id replaced by the item's GUID, so
        /// item.Discounts must already be non-null.
        /// </summary>
        public static void AddDiscountsToJALVIBEXOrderItem(IList<DiscountModel> discounts, JALVIBEXOrderItem item)
        {
            foreach (var discount in discounts)
            {
                item.Discounts.Add(new DiscountModel
                {
                    Id = item.GUID,
                    DiscountUnitPrice = discount.DiscountUnitPrice,
                    QuantityDiscounted = discount.QuantityDiscounted,
                    PromoCode = discount.PromoCode,
                    PromoDescription = discount.PromoDescription,
                    PromoCodeType = discount.PromoCodeType,
                    Stackable = discount.Stackable,
                    TotalDiscount = discount.TotalDiscount,
                    TotalityDiscount = discount.TotalityDiscount,
                    ShippingDiscountPercent = discount.ShippingDiscountPercent
                });
            }
        }

        /// <summary>
        /// Merges another print into an existing item by adding its price and photo size; the
        /// ClientSKU set here is replaced again in AddItem.
        /// </summary>
        private static JALVIBEXOrderItem AppendItem(MobilePrint printItem, MobileCart cart, JALVIBEXOrderItem item)
        {
            item.UnitTotal += (double)cart.GetTotalPrice(printItem);
            item.TotalKB += TemplateHelper.GetTotalPhotoKB(printItem.Template);
            item.ClientSKU = printItem.Product.LabSku;

            return item;
        }

        /// <summary>
        /// Finds or creates the item, then, for each template of the print, sets its render DPI and
        /// fulfillment data and records it both as an upload asset and as an image on the item.
        /// Counts and SKU are computed afterwards, so they cover every print merged into this item.
        /// </summary>
        private static void AddItem(MobilePrint printItem, MobileCart cart, JALVIBEXOrder order, ref List<Template> assets)
        {
            var item = GetItem(printItem, cart, order, out var addItem);

            foreach (var templateItem in printItem.Templates)
            {
                SetTemplateRenderDpi(templateItem, printItem.Product);
                SetTemplateFulfillmentInfo(templateItem, printItem, cart);
                AddAssetAndImage(cart.StartOrderResult, printItem, templateItem, ref assets, item);
            }

            // NumberOfImages counts all images on the item, including those from earlier merged
            // prints.
            item.NumberOfImages = item.ImageList.Count;
            item.DisplayQuantity = GetDisplayQuantity(printItem.Product, item);
            item.ClientSKU = SkuCalculator.GetLabSku(printItem.Product, item.DisplayQuantity, cart.IsShipToHome());
            
            if (printItem.Product.Type.Attributes.IsMultiPage(App.CultureInfo.Name) && !string.IsNullOrEmpty(printItem.ProductThemeDescription))
                item.Descriptor = printItem.ProductThemeDescription;

            // Only new items are added, and ItemCount is kept equal to the number of items because
            // UpdateItemShippingCosts divides by it.
            if (addItem)
            {
                order.OrderItems.Add(item);
                order.OrderInformation.ItemCount = order.OrderItems.Count;
            }
        }

        private static void AddAssetAndImage(StartOrderResult sor, MobilePrint print, Template templateItem, ref List<Template> assets, JALVIBEXOrderItem orderItem)
        {
            var orderItemImage = GetNewOrderItemImage(sor, print, templateItem);

            assets.Add(templateItem);
            orderItem.ImageList.Add(orderItemImage);
        }

        /// <summary>
        /// Print-type products take the item's total quantity; other products take its plain
        /// quantity.
        /// </summary>
        private static int GetDisplayQuantity(Product product, JALVIBEXOrderItem item) => product.IsTypePrint() ? item.GetTotalQuantity() : item.GetQuantity();

        /// <summary>
        /// Portrait templates get the DPI as (X, Y); any other orientation gets it swapped.
        /// Example: DPI (300, 200) gives (300, 200) for portrait and (200, 300) otherwise.
        /// </summary>
        private static void SetTemplateRenderDpi(Template template, Product product)
        {
            var dpi = product.GetRenderDpi();
            var needSwap = template.GetOrientation() == Orientation.Portrait;

            template.SetDeviceRes(needSwap ? dpi.X : dpi.Y, needSwap ? dpi.Y : dpi.X);
        }

        /// <summary>
        /// Copies the fulfillment type onto the template and sets its due date to the latest
        /// fulfillment date.
        /// </summary>
        private static void SetTemplateFulfillmentInfo(Template template, MobilePrint item, MobileCart cart)
        {
            template.FulfillmentType = item.FulfillmentType;
            template.DueDate = item.GetFulfillmentDate(FulfillmentDateType.Max);
        }

        /// <summary>
        /// The image path has no SAS token. Each warning flag is true if any image object on the
        /// template carries it, and every TOT_IMAGE object is cast to TemplateImage.
        /// </summary>
        private static JALVIBEXOrderItemImage GetNewOrderItemImage(StartOrderResult sor, MobilePrint print, Template templateItem)
        {
            var image = new JALVIBEXOrderItemImage
            {
                GUID = templateItem.Id,
                Path = BuildAssetPath(sor, TemplateHelper.GetFileName(templateItem), includeToken: false),
                RelativeQuantity = print.RelativeQuantity,
                OriginalFilename = TemplateHelper.GetOriginalFileName(templateItem),
                DisplayFilename = TemplateHelper.GetOriginalFileName(templateItem),
                ResolutionWarning = templateItem.Objects.Any(x => x.Type == ObjectType.TOT_IMAGE && ((TemplateImage)x).ResolutionWarningPresent),
                CropWarning = templateItem.Objects.Any(x => x.Type == ObjectType.TOT_IMAGE && ((TemplateImage)x).CroppedWarningPresent),
            };

            return image;
        }
        #endregion

        /// <summary>
        /// UTF-8 is used for every text payload, so sizes and MD5 hashes are computed on the same
        /// bytes that are uploaded.
        /// </summary>
        public static byte[] StringToBytes(string s) => Encoding.UTF8.GetBytes(s);

        private string BuildPath(string root, string fileName) => BuildPath(root, fileName, string.Empty);

        /// <summary>
        /// Joins root and file name with '/' and appends the token with no separator, so root "r",
        /// file "f.jpg" and token "t" give "r/f.jpgt"; any query separator must be part of the
        /// token.
        /// </summary>
        public static string BuildPath(string root, string fileName, string token) => string.Join(Path.AltDirectorySeparatorChar.ToString(), new[] { root, fileName }) + token;

        private static string BuildOrderPath(StartOrderResult result, string orderId, OrderFormat format, bool includeToken = true)
            => BuildPath(result.OrderDestination, orderId + OrderFormatHelper.GetExtension(format), includeToken ? result.OrderSasToken : string.Empty);

        private static string BuildAlrezaPhotoCenterUploadPath(StartOrderResult result, string orderId, OrderFormat format, bool includeToken = true)
            => BuildPath(result.UploadDestination, orderId + OrderFormatHelper.GetExtension(format), includeToken ? result.UploadSasToken : string.Empty);

        private static string BuildAssetPath(StartOrderResult result, string fileName, bool includeToken = true)
            => BuildPath(result.AssetDestination, fileName, includeToken ? result.AssetSasToken : string.Empty);

        private static string BuildTemplateAssetPath(StartOrderResult result, string fileName, bool includeToken = true)
            => BuildPath(result.TemplateDestination, fileName, includeToken ? result.TemplateSasToken : string.Empty);

        /// <summary>
        /// Reports a submit failure with tenant and order ID. A telemetry failure is swallowed so
        /// that Submit can still return false instead of throwing.
        /// </summary>
        private async Task SubmitAppCenterExceptionForOrderResult(StartOrderResult startOrderResult, Exception ex)
        {
            try
            {
                var orderSubmitDict = new Dictionary<string, string> {
                    { "Tenant", App.TenantContext.Code.ToString() },
                    { "OrderId", startOrderResult.OrderId },
                };

                await _telemetryService.TrackError(ex, orderSubmitDict).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // If AppCenter is the issue, thats ok...
            }
        }

        /// <summary>
        /// Validation needs read access to the blob, so it is only enabled when the token contains
        /// the exact text "sp=rw". A token listing the permissions another way is not validated.
        /// </summary>
        private bool ShouldValidateUpload(string sasToken) => (sasToken.IndexOf("sp=rw") != -1);

        /// <summary>
        /// Empty or null payloads always throw. With validation, a blob that already matches is not
        /// uploaded again; otherwise it is uploaded and re-checked. After the third failed check
        /// following an upload, it throws, so at most three uploads are made. Without validation it
        /// uploads once and trusts the result.
        /// </summary>
        private async Task Upload(CloudBlockBlob blob, byte[] bytes, bool validate)
        {
            if (bytes == null || bytes.Length == 0)
                throw new Exception("ERROR - nothing to upload for '" + blob.Uri.ToString() + "'");

            if (validate)
            {
                var attempts = 0;
                
                while (!(await IsUploaded(blob, bytes)))
                {
                    if (attempts == 3)
                    {
                        throw new Exception("ERROR - failed to upload '" + blob.Uri.ToString() + "'");
                    }

                    await UploadBytes(blob, bytes);
                    attempts++;
                }
            }
            else
            {
                await UploadBytes(blob, bytes);
            }
        }

        /// <summary>
        /// A blob counts as uploaded only if it exists and its reported ContentMD5 equals the
        /// base64 MD5 of the local bytes.
        /// </summary>
        private async Task<bool> IsUploaded(CloudBlockBlob blob, byte[] bytes)
        {
            if (!(await blob.ExistsAsync()))
            {
                return false;
            }

            if (blob.Properties.ContentMD5 != GetMD5(bytes))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uploads the whole byte array, replacing any blob already at that path.
        /// </summary>
        private async Task UploadBytes(CloudBlockBlob blob, byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                ms.Position = 0;

                await blob.UploadFromStreamAsync(ms);
            }
        }
    }
}
