/*
 * Explicit values 0 to 3; ThumbEmpty is default, while IDeviceMedia defaults ThumbEXIF.
 */
namespace Bradetec.Libraries.Common.Models
{
    public enum ThumbnailType
    {
        ThumbEmpty = 0,
        ThumbEXIF = 1,
        ThumbMicro = 2,
        ThumbMini = 3,
    }
}
