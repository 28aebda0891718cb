/*
 * Content, content theme and theme validation calls, each sending a request model and answering
 * its result asynchronously.
 */
using System.Threading.Tasks;
using Mobile.Models.Functions;

namespace Mobile.Services.Content
{
    public interface IContentService
    {
        Task<GetContentResult> GetContentResult(GetContentRequest request);
        Task<GetContentThemesResult> GetContentThemesResult(GetContentThemesRequest request);
        Task<ValidateThemesResponse> ValidateThemesResult(ValidateThemesRequest request);
    }
}
