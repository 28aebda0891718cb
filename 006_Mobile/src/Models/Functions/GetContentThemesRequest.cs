using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// Themes request: the categories request narrowed to one category and sub-category.
    /// </summary>
    public class GetContentThemesRequest : GetContentRequest
    {
        public int Category { get; set; }
        public int SubCategory { get; set; }

        public GetContentThemesRequest(ClientDetails clientDetails) : base(clientDetails)
        {
        }
    }
}
