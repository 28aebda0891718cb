using System;

namespace Bradetec.Libraries.Common.Models.Content
{
    /// <summary>
    /// A card design: one template URL and one name per surface, its colour variants, fonts and
    /// the limits the builder applies.
    /// </summary>
    public class Theme
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime DateAdded { get; set; }
        public int PopularityIndex { get; set; }
        public ThemeOptions[] Types { get; set; } = new ThemeOptions[0];
        public string[] PageUrls { get; set; } = new string[0];
        public string[] PageNames { get; set; } = new string[0];
        public string[] FontPaths { get; set; } = new string[0];
        public string[] AvailableFonts { get; set; } = new string[0];
        public int[] AvailableFontSize { get; set; } = new int[0];
        public string[] CornerType { get; set; } = new string[0];
        public int MinQuantity { get; set; }
        public string SkuModifier { get; set; }
        public int NumberOfPhotos { get; set; }
        public int NumberOfTextPlaceholders { get; set; }
        public int Orientation { get; set; }

        /// <summary>
        /// The colour variant (index into Types) the user picked; kept with a saved project.
        /// </summary>
        public int SelectedThemeColorIndex { get; set; }
    }
}
