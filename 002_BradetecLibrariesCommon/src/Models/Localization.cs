namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// One text (Value) under a key (Name) for a culture; a blank culture is universal. Two
    /// localizations are equal when key, value and culture are.
    /// </summary>
    public class Localization
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Culture { get; set; }

        public override bool Equals(object obj)
        {
            return obj is Localization other && Name == other.Name && Value == other.Value && Culture == other.Culture;
        }

        public override int GetHashCode()
        {
            return (Name ?? string.Empty).GetHashCode() ^ (Value ?? string.Empty).GetHashCode() ^ (Culture ?? string.Empty).GetHashCode();
        }
    }
}
