/*
 * Holds the list of content categories; it stays null unless set.
 */
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Content;

namespace Mobile.Models.Functions
{
    public class GetContentResult
    {
        public IList<Category> Categories { get; set; }
    }
}
