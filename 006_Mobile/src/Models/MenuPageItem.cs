/*
 * Describes a menu entry by its title, an integer parameter, the Type it targets and an automation
 * id.
 */
using System;

namespace Mobile.Models
{
    public class MenuPageItem
    {
        public string Title { get; set; }

        public int Parameter { get; set; }

        public Type TargetType { get; set; }

        public string AutomationId { get; set; }
    }
}
