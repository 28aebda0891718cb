/*
 * Enumerates three digital-print checks; NoDigital is 0, and so the default.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum DigitalPrintsCheckType
    {
        NoDigital,
        OnlyDigital, 
        MixDigital
    }
}
