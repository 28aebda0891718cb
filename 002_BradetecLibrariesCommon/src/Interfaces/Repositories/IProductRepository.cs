/*
 * Product catalogue access. Queries are asynchronous and find products by type id, name, SKU or
 * all at once, plus product types. Synchronous setters supply API details, client details,
 * catalogue id, or a mock product list.
 */
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.ServiceApi;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Interfaces.Repositories
{
    public interface IProductRepository
    {
        Task<List<Product>> GetProducts(int productTypeId);
        Task<List<Product>> GetProducts(string name);
        void SetMockProducts(List<Product> products);

        Task<List<ProductType>> GetProductTypes();

        Task<List<Product>> GetAll();
        Task<Product> Get(string sku);
        void SetApiDetails(ApiDetails apiDetails);
        void SetClientDetails(ClientDetails clientDetails);
        void SetCatalogueId(int catalogueId);
    }
}
