using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.TemplateRender;
using Newtonsoft.Json;

namespace Mobile.Models
{
    /// <summary>
    /// Everything an order upload sends: the lab order, the templates, the device photos they
    /// use, the preview picture and where it all goes.
    /// </summary>
    public class MobileOrder
    {
        public JALVIBEXOrder JalvibexOrder { get; set; }
        public List<Template> Templates { get; set; } = new List<Template>();
        public List<Photo> Photos { get; set; } = new List<Photo>();
        public byte[] Preview { get; set; }
        public StartOrderResult StartOrderResult { get; set; }

        /// <summary>
        /// Bytes to upload: the photos, the templates as JSON, the preview and the order.
        /// </summary>
        public double GetSize()
        {
            double size = Photos.Sum(p => (double)p.Size);
            size += Templates.Sum(t => (double)JsonConvert.SerializeObject(t).Length);
            size += Preview?.Length ?? 0;
            if (JalvibexOrder != null) size += JsonConvert.SerializeObject(JalvibexOrder).Length;
            return size;
        }
    }
}
