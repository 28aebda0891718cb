using System;
using System.Linq;
using Bradetec.Libraries.Common.Models.Content;
using Mobile.ViewModels;
using MvvmHelpers;
using ThemeOrientation = Bradetec.Libraries.Common.Enumerations.Orientation;

namespace Mobile.Views.SubViews
{
    /// <summary>
    /// One option of the theme filter panel. Options of the same ContentThemePropertyType form a
    /// group: a theme passes a group when it matches any chosen option of it.
    /// </summary>
    public class FilterSelect : ObservableObject
    {
        public const string Orientation = "Orientation";
        public const string NumberOfPhotos = "NumberOfPhotos";
        public const string ThemeColor = "ThemeColor";

        /// <summary>
        /// The option's text, also shown on its chip once applied.
        /// </summary>
        public string Filter { get; set; }

        public string ContentThemePropertyType { get; set; }

        /// <summary>
        /// Orientation: 0 landscape, 1 portrait. Number of photos: the count, the highest meaning
        /// that many or more.
        /// </summary>
        public int Value { get; set; }

        public bool OrMore { get; set; }

        /// <summary>
        /// Theme colours (as in ThemeOptions.ThemeColor) that count as this colour option.
        /// </summary>
        public string[] Colors { get; set; } = new string[0];

        public bool isSelected { get; set; }

        public ExpandableListElementViewModel ViewModel { get; set; }

        public bool IsSameAsFilter(Theme theme)
        {
            switch (ContentThemePropertyType)
            {
                case Orientation:
                    return theme.Orientation == (int)(Value == 0 ? ThemeOrientation.Landscape : ThemeOrientation.Portrait);
                case NumberOfPhotos:
                    return OrMore ? theme.NumberOfPhotos >= Value : theme.NumberOfPhotos == Value;
                case ThemeColor:
                    return theme.Types.Any(t => Colors.Contains(t.ThemeColor, StringComparer.OrdinalIgnoreCase));
                default:
                    return false;
            }
        }
    }
}
