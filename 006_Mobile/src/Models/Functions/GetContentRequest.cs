using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// Card categories request: the client details, the product SKUs and the content catalogue.
    /// </summary>
    public class GetContentRequest : ClientDetails
    {
        public string[] Products { get; set; } = new string[0];
        public int CatalogueId { get; set; }

        public GetContentRequest(ClientDetails clientDetails) : base(clientDetails)
        {
        }
    }
}
