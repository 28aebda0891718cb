namespace Bradetec.Libraries.Common.Models.Api
{
    /// <summary>
    /// Products request: the client details plus the catalogue to read.
    /// </summary>
    public class ProductRequestModel : ClientDetails
    {
        public int CatalogueId { get; set; }

        public ProductRequestModel(ClientDetails clientDetails) : base(clientDetails ?? new ClientDetails())
        {
        }
    }
}
