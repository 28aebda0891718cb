using Bradetec.Libraries.Common.Enumerations;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// Base of the stored records; ObjectType tells which kind of record it is.
    /// </summary>
    public class FocusObject
    {
        public ObjectType ObjectType { get; set; }
    }
}
