/*
 * Request shape that identifies a client by Guid, with tenant, platform and version strings.
 */
using System;

namespace Bradetec.Libraries.Common.Models.Api
{
    public class ConfigRequestModel
    {
        public Guid ClientId { get; set; }
        public string Tenant { get; set; }
        public string Platform { get; set; }
        public string Version { get; set; }
    }
}
