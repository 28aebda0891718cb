namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// The style of the bullet point
    /// </summary>
    public enum BulletPointType
    {
        None,
        Default,
        Header,
        DescriptionText
    }
}
