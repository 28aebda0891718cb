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

        public GetContentRequest(ClientDetails clientDetails)
        {
            ClientId = clientDetails.ClientId;
            Tenant = clientDetails.Tenant;
            Culture = clientDetails.Culture;
            Platform = clientDetails.Platform;
            Version = clientDetails.Version;
        }
    }
}
