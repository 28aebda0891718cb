/*
 * Supplies a product catalogue, either downloaded from a service or taken from a static mock list,
 * and derives product types and filtered lists from it. Callers set the API details, client
 * details and catalogue id before loading. Without API details, the mock list is returned. A
 * download is parsed first as products grouped by type, then as a flat list. Non-empty results are
 * cached for 30 minutes under one key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Constants;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Newtonsoft.Json;
using Bradetec.Libraries.Caching;
using Newtonsoft.Json.Converters;
using Bradetec.Libraries.ServiceApi;
using System;
using System.Linq;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Enumerations;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Repositories
{
    public class ProductRepository : IProductRepository
    {

        private readonly ICacheRepository _cacheRepository;
        private readonly IServiceApi _serviceApi;
        private ApiDetails _apiDetails;
        private ClientDetails _clientDetails;
        private int _catalogueId;
        /// <summary>
        /// Static, so SetMockProducts on any instance changes what every instance returns when it
        /// has no API details.
        /// </summary>
        private static List<Product> mockProducts;

        public ProductRepository(ICacheRepository cacheRepository, IServiceApi serviceApi)
        {
            _cacheRepository = cacheRepository;
            _serviceApi = serviceApi;
            _apiDetails = null;
            _clientDetails = null;

            _catalogueId = 0;
        }

        /// <summary>
        /// Null API details (the constructor default) make DownloadProducts return the mock
        /// products and skip the service call.
        /// </summary>
        public void SetApiDetails(ApiDetails apiDetails)
        {
            _apiDetails = apiDetails;
        }
        public void SetClientDetails(ClientDetails clientDetails)
        {
            _clientDetails = clientDetails;
        }

        public void SetCatalogueId(int catalogueId)
        {
            _catalogueId = catalogueId;
        }

        /// <summary>
        /// Distinct with ProductTypeComparer keeps the first product of each type, as the comparer
        /// judges types. The result holds one ProductType per group, in catalogue order.
        /// </summary>
        public async Task<List<ProductType>> GetProductTypes()
        {
            List<Product> products = await GetAll();
            List<Product> productsOfDistinctTypes = products.Distinct(new Product.ProductTypeComparer()).ToList();

            List<ProductType> productTypes = new List<ProductType>();

            foreach (var item in productsOfDistinctTypes)
            {
                productTypes.Add(item.Type);
            }

            return productTypes;
        }

        public async Task<List<Product>> GetProducts(int productTypeId)
        {

            List<Product> products = await GetAll();

            // Matches on the type's Id. The overload below matches on the exact, case-sensitive
            // type name.
            return products.FindAll(p => p.Type.Id == productTypeId);

        }

        public async Task<List<Product>> GetProducts(string name)
        {
            List<Product> products = await GetAll();

            return products.FindAll(p => p.Type.Name == name);
        }
        public void SetMockProducts(List<Product> products)
        {
            mockProducts = products;
        }
        public async Task<List<Product>> GetAll()
        {

            // cacheObj starts as null and is not reassigned, so every call downloads.
            object cacheObj = null;
            List<Product> products = null;


            if (cacheObj == null)
            {
                products = await DownloadProducts();

                // Only non-empty results replace the cached entry. Remove comes first, so Add
                // stores the new list instead of meeting an existing key.
                if (products != null && products.Any())
                {
                    _cacheRepository.Remove("products-all");
                    _cacheRepository.Add("products-all", products, TimeSpan.FromMinutes(30));
                }
            }
            else
            {
                products = JsonConvert.DeserializeObject<List<Product>>(cacheObj.ToString());
            }


            return products;
        }

        private async Task<List<Product>> DownloadProducts()
        {
            if (_apiDetails == null)
                return mockProducts;

            ProductRequestModel req = new ProductRequestModel(_clientDetails);
            req.CatalogueId = _catalogueId;
            string result = await _serviceApi.PostJson(_apiDetails, req);

            // If the grouped format fails, whether in deserializing or in building products, the
            // catch parses the same text as a flat list of product responses.
            try
            {
                List<ProductTypeResponseModel> responseModels = JsonConvert.DeserializeObject<List<ProductTypeResponseModel>>(result);
                return ProductTypeResponseModelsToProducts(responseModels);
            }
            catch
            {
                List<ProductResponseModel> responseModels = JsonConvert.DeserializeObject<List<ProductResponseModel>>(result);
                return ResponseModelsToProducts(responseModels);
            }


        }

        private List<Product> ResponseModelsToProducts(List<ProductResponseModel> responseModels)
        {
            List<Product> products = new List<Product>();

            foreach (ProductResponseModel product in responseModels)
                products.Add(product.Product);


            return products;
        }

        private List<Product> ProductTypeResponseModelsToProducts(List<ProductTypeResponseModel> responseModels)
        {
            List<Product> products = new List<Product>();

            foreach (ProductTypeResponseModel responseModel in responseModels)
            {
                ProductType productType = responseModel.ProductType;
                // Each product gets its group's ProductType, so later filters on Type.Id or
                // Type.Name work for grouped responses.
                foreach (Product p in productType.Products)
                {
                    p.Type = productType;
                    products.Add(p);
                }
            }

            return products;
        }
        /// <summary>
        /// Returns whatever is cached under the SKU itself; on a cache miss the GetAll result is
        /// searched for the SKU.
        /// </summary>
        public async Task<Product> Get(string sku)
        {

            // The "as" cast yields null for a missing entry or any non-Product value, and both
            // cases fall through to the catalogue search.
            Product product = _cacheRepository.Get(sku) as Product;

            if (null == product)
            {
                List<Product> all = await GetAll();
                // The null-conditional guards against GetAll returning null, for example when no
                // mock products were set. An unknown SKU returns null.
                product = all?.FirstOrDefault(p => p.Sku == sku);
            }

            return product;
        }

        /// <summary>
        /// Produces the flat ProductResponseModel format that the fallback branch of
        /// DownloadProducts parses.
        /// </summary>
        public static string GetProductJson(List<Product> products)
        {
            List<ProductResponseModel> responses = new List<ProductResponseModel>();

            foreach (Product product in products)
            {
                ProductResponseModel response = new ProductResponseModel()
                {
                    Product = product
                };

                responses.Add(response);
            }

            return JsonConvert.SerializeObject(responses);
        }
    }
}
