using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Content
{
    /// <summary>
    /// A card category of the content catalogue; its sub-categories are categories too.
    /// </summary>
    public class Category
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string ProductShot { get; set; }
        public List<Category> SubCategories { get; set; } = new List<Category>();
    }
}
