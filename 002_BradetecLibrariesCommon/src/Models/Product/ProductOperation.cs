/*
 * Editing operations numbered explicitly 0 to 12; None is 0, so an unset operation means no edit.
 */
namespace Bradetec.Libraries.Common.Models.Product
{
    public enum ProductOperation
    {
        None = 0,
        ReplacePhoto = 1,
        RotatePhoto = 2,
        ChangeSize = 3,
        ChangeOrientation = 4,
        ChangeColor = 5,
        ChangeWrap = 6,
        ThemeColor = 7,
        CornerType = 8,
        EditText = 9,
        FontFamily = 10,
        FontColor = 11,
        FontSize = 12
    }
}
