/*
 * Narrows a map of products to their themes down to one theme and product SKU, and validates such
 * a map asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.Models.Functions;

namespace Mobile.Services
{
    public interface IValidateThemesService
    {
        Dictionary<string, IList<string>> GetThemesForValidation(Dictionary<string, IList<string>> productsWithThemes, string themeId, string productSku);
        Task<ValidateThemesResponse> GetValidatedThemes(Dictionary<string, IList<string>> productsWithThemes);
    }
}
