/*
 * Contract for the single cart of the app: its items, prices, fulfilment, storage and an edit
 * flag. CartService implements it over the device cart repository and a saved JSON copy of the
 * whole cart.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.TemplateRender;
using Mobile.Models;

namespace Mobile.Services.Cart
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    /// <summary>
    /// The cart of the app: what is in it, its prices, its fulfilment and its storage.
    /// </summary>
    public interface ICartService
    {
        /// <summary>
        /// Load swaps in a new cart object, so read CurrentCart through the service rather than
        /// keeping an old reference to it.
        /// </summary>
        MobileCart CurrentCart { get; }
        ObservableCollection<CartCell> CartCells { get; }

        /// <summary>
        /// In CartService, Load rebuilds the cart from storage and only then hooks up the automatic
        /// save on item and print option changes.
        /// </summary>
        Task Load();
        Task Save();
        Task Clear();

        MobilePrint CreateItem(Template template, Product product);
        Task AddToCart(MobilePrint print);
        Task AddPrintsToCart(IEnumerable<MobilePrint> prints);
        Task RemoveSingleItem(MobilePrint print);
        Task RemoveMultipleItems(IEnumerable<MobilePrint> prints);
        Task RemovePrintsForPhotoFromCart(Photo photo);
        Task RemovePrintsForPhotosFromCart(IEnumerable<Photo> photos, ProductType productType);
        Task<bool> DoesPhotoHavePrintInCart(Photo photo, ProductType productType);
        Task PerformGlobalSizeUpdate(List<Product> sizes, bool doRemoves);
        Task PerformGlobalSizeRemove(List<Product> sizes, bool refresh);
        int TotalItemsInCart();

        /// <summary>
        /// Lock only sets a flag that callers check with IsLocked; the item methods never consult
        /// it.
        /// </summary>
        void Lock();
        void Unlock();
        bool IsLocked();

        void RefreshTotals();
        void ResetRegionalPriceDetails();

        Task<bool> GetFulfillmentDetails(string pickupLocation);
        Task UpdateFulfillmentDetails();
        IEnumerable<string> UnfulfillableSkus { get; }
        bool NoFulfillmentIssue { get; }

        IList<SummaryItem> HasInstanceOfSummaryItems { get; set; }
        void ClearSummaryItemsInstance();
    }
}
