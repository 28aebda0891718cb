using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.Models.Functions;
using Mobile.Services.Content;

namespace Mobile.Services
{
    /// <summary>
    /// Asks whether the themes of saved projects still exist, per product SKU.
    /// </summary>
    public class ValidateThemesService : IValidateThemesService
    {
        private readonly IContentService _contentService;

        public ValidateThemesService(IContentService contentService)
        {
            _contentService = contentService;
        }

        /// <summary>
        /// Adds the theme id under the SKU, once.
        /// </summary>
        public Dictionary<string, IList<string>> GetThemesForValidation(Dictionary<string, IList<string>> productsWithThemes, string themeId, string productSku)
        {
            if (!productsWithThemes.TryGetValue(productSku, out var themeIds))
            {
                themeIds = new List<string>();
                productsWithThemes[productSku] = themeIds;
            }
            if (!themeIds.Contains(themeId)) themeIds.Add(themeId);
            return productsWithThemes;
        }

        /// <summary>
        /// Null when the service could not be reached.
        /// </summary>
        public Task<ValidateThemesResponse> GetValidatedThemes(Dictionary<string, IList<string>> productsWithThemes)
        {
            var request = new ValidateThemesRequest
            {
                Tenant = App.TenantContext.Code.ToString(),
                Themes = productsWithThemes
            };
            return _contentService.ValidateThemesResult(request);
        }
    }
}
