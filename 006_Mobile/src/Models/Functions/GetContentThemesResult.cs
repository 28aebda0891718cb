/*
 * Holds the list of content themes; it stays null unless set.
 */
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Content;

namespace Mobile.Models.Functions
{
    public class GetContentThemesResult
    {
        public IList<Theme> Themes { get; set; }
    }
}
