/*
 * Points a product source at an endpoint, a client and a catalogue; GetProducts then reads using
 * whatever values were set last.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi;

namespace Mobile.Services.Product
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    public interface IProductService
    {
        void SetApiDetails(ApiDetails apiDetails);
        void SetClientDetails(ClientDetails clientDetails);
        void SetCatalogueId(int catalogueId);
        Task<List<Product>> GetProducts();
    }
}
