/*
 * Maps each fulfillment-date kind to the localized prefix shown before its date: By for a single
 * date, Between for a range.
 */
using System.Collections.Generic;

namespace Mobile.Localization
{
    public static class ResourceConstants
    {
        public static Dictionary<Bradetec.Libraries.Common.Enumerations.FulfillmentDate, string> FulfillmentDatePrefixes
        {
            get
            {
                // A new dictionary is built on each get, so the current AppResources values are
                // read every time.
                return new Dictionary<Bradetec.Libraries.Common.Enumerations.FulfillmentDate, string>
                {
                    { Bradetec.Libraries.Common.Enumerations.FulfillmentDate.Single, Resx.AppResources.By },
                    { Bradetec.Libraries.Common.Enumerations.FulfillmentDate.Range, Resx.AppResources.Between }
                };
            }
        }
    }
}
