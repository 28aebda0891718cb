/*
 * Enumerations shared by the template renderer: object kinds, rectangle kinds, wrap and corner
 * styles, paint styles, text justification and logical image orientation.
 */
namespace Bradetec.Libraries.TemplateRender
{
    public enum RectType
    {
        Bounding,
        Pixel
    }

    /// <summary>
    /// Explicit numeric values run from 1 to 10, with TOT_DONTCARE as -1; TemplateText sets
    /// TOT_TEXT in its constructor.
    /// </summary>
    public enum ObjectType
    {
        TOT_TEMPLATE = 1,
        TOT_IMAGE = 2,
        TOT_TEXT = 3,
        TOT_CALENDAR = 4,
        TOT_LINE = 5,
        TOT_SHAPE = 6,
        TOT_METAFILE = 7,
        TOT_RENDER_REGION = 8,
        TOT_COLLAGE = 9,
        TOT_3DMESH = 10,
        TOT_DONTCARE = -1
    }

    public enum WrapType
    {
        None,
        Image,
        White,
        Black,
        CustomColor
    }

    public enum ObjectName
    {
        Default,
        ImageWrapOverlay,
        WrapColor,
        ColorWrapOverlay
    }

    public enum CornerType
    {
        Round,
        Square
    }

    public enum TemplatePaintStyle
    {
        Fill,
        Stroke,
        StrokeAndFill
    }

    /// <summary>
    /// Holds both horizontal and vertical values; TemplateText reads LEFT, RIGHT and CENTER
    /// horizontally and TOP, BOTTOM and VCENTER vertically, and treats any other value as centered.
    /// </summary>
    public enum TemplateTextAlignment
    {
        LEFT,
        CENTER,
        RIGHT,
        TOP,
        BOTTOM,
        VCENTER
    }

    public enum LogicalTop
    {
        BTFIMAGE_LOGICALTOP_TOP,
        BTFIMAGE_LOGICALTOP_RIGHT,
        BTFIMAGE_LOGICALTOP_BOTTOM,
        BTFIMAGE_LOGICALTOP_LEFT,
        BTFIMAGE_LOGICALTOP_DONTCARE
    }
}
