/*
 * Two implicit values: Single is 0 and the default, then Range.
 */
using System;

namespace Bradetec.Libraries.Common.Enumerations
{
    public enum FulfillmentDate
    {
        Single,
        Range
    }
}
