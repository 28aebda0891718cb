/*
 * Lists the regions of one country, each with a code and name.
 */
using System.Collections.Generic;

namespace Mobile.Services.Shipping
{
    public interface IRegionService
    {
        List<Region> Get();
    }
}
