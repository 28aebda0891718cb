using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// The attribute's key is the Name of its Name entries; its values are the Names of its Value
    /// entries, each per culture.
    /// </summary>
    public class Attribute
    {
        public List<Localization> Name { get; set; } = new List<Localization>();
        public List<Localization> Value { get; set; } = new List<Localization>();
    }
}
