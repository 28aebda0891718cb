/*
 * Result of an address verification: validity and ambiguity flags, suggested shipping addresses,
 * and tax and shipping tax percentages.
 */
using Bradetec.Libraries.Common.Models.Interfaces;
using System.Collections.Generic;

namespace Mobile.Models.Functions
{
    public class VerifyAddressResponse
    {
        public VerifyAddressResponse() { }

        public bool Valid { get; set; }

        public bool Ambiguous { get; set; }

        public IList<ShippingAddress> SuggestedAdds { get; set; }

        public float TaxPercent { get; set; }

        public float ShippingTaxPercent { get; set; }
    }
}
