/*
 * Maps object kinds to numeric XML strings. XmlSerializer reads and writes each member through its
 * XmlEnum text, not its name, so stored XML holds "0" to "19".
 */
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Enumerations
{
    public enum ObjectType
    {
        /// <summary>
        /// Each XmlEnum string equals the member's implicit integer value (Unknown 0 through Cart
        /// 19), so numeric casts and XML text stay in step only while order and attributes agree.
        /// </summary>
        [XmlEnum("0")]
        Unknown,
        [XmlEnum("1")]
        Message,
        [XmlEnum("2")]
        Album,
        [XmlEnum("3")]
        Customer,
        [XmlEnum("4")]
        DateTime,
        [XmlEnum("5")]
        Photo,
        [XmlEnum("6")]
        Order,
        [XmlEnum("7")]
        Photographer,
        [XmlEnum("8")]
        Store,
        [XmlEnum("9")]
        StudioHours,
        [XmlEnum("10")]
        StudioSession,
        [XmlEnum("11")]
        Blob,
        [XmlEnum("12")]
        StudioContact,
        [XmlEnum("13")]
        ApplicationStatus,
        [XmlEnum("14")]
        ApplicationInfo,
        [XmlEnum("15")]
        Event,
        [XmlEnum("16")]
        BrandingAsset,
        [XmlEnum("17")]
        Project,
        [XmlEnum("18")]
        OrderItem,
        [XmlEnum("19")]
        Cart,
    };
}
