/*
 * Holds one color scheme's id, its preview color and the font colors it allows, as plain settable
 * properties with no checks.
 */
using System.Collections.Generic;

namespace Bradetec.Libraries.TemplateRender
{
    //----------------------------------------------------------------------------
    // TemplateScheme
    //----------------------------------------------------------------------------
    public class TemplateScheme
    {
        public TemplateScheme()
        {
        }
        public int Id { get; set; }
        public TemplateColor PreviewColor { get; set; }
        /// <summary>
        /// Null until assigned; the constructor creates no list.
        /// </summary>
        public List<TemplateColor> AllowedFontColors { get; set; }
        //----------------------------------------------------------------------------
    }
}
