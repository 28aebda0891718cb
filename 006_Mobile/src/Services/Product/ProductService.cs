using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi;

namespace Mobile.Services.Product
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    /// <summary>
    /// The catalogue of the tenant, read through the product repository from the endpoint,
    /// client and catalogue set last.
    /// </summary>
    public class ProductService : IProductService
    {
        private readonly IProductRepository _productRepository;

        public ProductService(IProductRepository productRepository)
        {
            _productRepository = productRepository;
        }

        public void SetApiDetails(ApiDetails apiDetails) => _productRepository.SetApiDetails(apiDetails);

        public void SetClientDetails(ClientDetails clientDetails) => _productRepository.SetClientDetails(clientDetails);

        public void SetCatalogueId(int catalogueId) => _productRepository.SetCatalogueId(catalogueId);

        /// <summary>
        /// Every product, each with its type. A failing request throws to the caller.
        /// </summary>
        public Task<List<Product>> GetProducts() => _productRepository.GetAll();
    }
}
