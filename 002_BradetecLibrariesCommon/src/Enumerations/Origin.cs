/*
 * Seven implicit values from 0; Web is 0 and the default.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum Origin
    {
        Web,
        PhotoStudio,
        Service,
        Mobile,
        Event,
        MobileWeb,
        External
    }
}
