using System;

namespace Bradetec.Libraries.Common.Models.Api
{
    /// <summary>
    /// Who is asking: sent with every backend request.
    /// </summary>
    public class ClientDetails
    {
        public Guid ClientId { get; set; }
        public string Tenant { get; set; }
        public string Culture { get; set; }
        public string Platform { get; set; }
        public string Version { get; set; }

        public ClientDetails()
        {
        }

        /// <summary>
        /// A request that starts as a copy of the given client details.
        /// </summary>
        protected ClientDetails(ClientDetails clientDetails)
        {
            ClientId = clientDetails.ClientId;
            Tenant = clientDetails.Tenant;
            Culture = clientDetails.Culture;
            Platform = clientDetails.Platform;
            Version = clientDetails.Version;
        }
    }
}
