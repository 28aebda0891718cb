using System.Collections.Generic;

namespace Mobile.Services.Config
{
    /// <summary>
    /// The settings answer, kept as the flat key/value object the service sends.
    /// </summary>
    public class ConfigResponseModel
    {
        public Dictionary<string, object> Settings { get; set; }
    }
}
