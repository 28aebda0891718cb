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
    }
}
