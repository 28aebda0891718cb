// Stands in for the backend's order store format: the app uploads its order as JSON, while the order
// pages read OrderData with the XML parser (XmlSerializer, root TPXXML). This writes the JSON order
// out in the XmlSerializer layout of the order classes (attributes, list item names, text values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public static class OrderXml
    {
        /// <summary>Members written as XML attributes, per element (XmlType) name.</summary>
        private static readonly Dictionary<string, HashSet<string>> Attributes = new Dictionary<string, HashSet<string>>
        {
            ["OrderItem"] = new HashSet<string> { "GUID", "ID", "NumberOfImages", "AutoCorrect", "FulfillmentType", "TotalKB" },
            ["Image"] = new HashSet<string> { "GUID", "Type", "Path", "Rotation", "CropRectangle", "LastProcessed", "SizeToFit",
                "RelativeQuantity", "IsIndexPrint", "IsSlatePrint", "BelongsInIndexPrint", "ColorSpace", "OriginalTemplate",
                "IndividualPrice", "AddBorder", "Description", "OriginalFilename", "DisplayFilename", "OriginalPathname",
                "OriginalImageDate", "ResolutionWarning", "CropWarning", "Status", "NodeID", "ColorEffect" },
            ["Field"] = new HashSet<string> { "Key" },
            ["Payment"] = new HashSet<string> { "Type" },
            ["DatabaseStatus"] = new HashSet<string> { "LastProcessed" },
        };

        /// <summary>Members written as the element's text, per element name.</summary>
        private static readonly Dictionary<string, string> TextMember = new Dictionary<string, string>
        {
            ["Field"] = "Value",
            ["DatabaseStatus"] = "DatabaseStatus",
        };

        /// <summary>Item element names of list members.</summary>
        private static readonly Dictionary<string, string> ListItems = new Dictionary<string, string>
        {
            ["OrderItems"] = "OrderItem",
            ["Specifics"] = "Field",
            ["ImageList"] = "Image",
            ["Discounts"] = "DiscountModel",
        };

        /// <summary>List members serialized without a wrapper element ([XmlElement] on a list).</summary>
        private static readonly Dictionary<string, string> FlatLists = new Dictionary<string, string>
        {
            ["TextObjects"] = "TextObject",
        };

        /// <summary>Enum members the JSON carries as numbers but XmlSerializer reads by name, by
        /// "Parent/Member" or by member name alone.</summary>
        private static readonly Dictionary<string, string[]> EnumNames = new Dictionary<string, string[]>
        {
            ["PromoCodeType"] = new[] { null, "Free", "PercentageOff", "OneUseFree", "BoGo", "Tiered", "BasketOrder", "BasketItem",
                "BoGoCart", "AmountOff", "Amount", "CartSubtotal", "FreeShipping", "CreditBalance" },
            ["Origin/Type"] = new[] { "Unknown", "Mobile" },
        };

        public static bool IsXml(string order) => order.TrimStart().StartsWith("<");

        /// <summary>The order as TPXXML; an order that is already XML is returned unchanged.</summary>
        public static string FromJson(string orderJson)
        {
            if (IsXml(orderJson)) return orderJson;
            JObject order;
            using (var reader = new JsonTextReader(new StringReader(orderJson)) { DateParseHandling = DateParseHandling.None })
                order = JObject.Load(reader);

            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, OmitXmlDeclaration = false };
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(new StringWriterUtf8(builder), settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("TPXXML");
                WriteMembers(writer, "TPXXML", order, string.Empty);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return builder.ToString();
        }

        private static void WriteMembers(XmlWriter writer, string elementName, JObject obj, string parent)
        {
            Attributes.TryGetValue(elementName, out var attributes);
            TextMember.TryGetValue(elementName, out var textMember);

            foreach (var p in obj.Properties().Where(p => attributes != null && attributes.Contains(p.Name)))
            {
                if (p.Value.Type == JTokenType.Null || p.Value is JContainer) continue;
                writer.WriteAttributeString(p.Name, Scalar(EnumNames.ContainsKey(elementName + "/" + p.Name) ? elementName + "/" + p.Name : p.Name, p.Value));
            }
            foreach (var p in obj.Properties())
            {
                if (attributes != null && attributes.Contains(p.Name)) continue;
                if (p.Name == textMember) continue;
                if (p.Name.StartsWith("$")) continue;
                WriteMember(writer, p.Name, p.Value, elementName);
            }
            if (textMember != null && obj[textMember] != null && obj[textMember].Type != JTokenType.Null)
                writer.WriteString(Scalar(textMember, obj[textMember]));
        }

        private static void WriteMember(XmlWriter writer, string name, JToken value, string parent)
        {
            switch (value.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return;
                case JTokenType.Object:
                    writer.WriteStartElement(name);
                    WriteMembers(writer, name, (JObject)value, parent);
                    writer.WriteEndElement();
                    return;
                case JTokenType.Array:
                    if (FlatLists.TryGetValue(name, out var flatName))
                    {
                        foreach (var item in value) WriteItem(writer, flatName, item);
                        return;
                    }
                    writer.WriteStartElement(name);
                    var itemName = ListItems.TryGetValue(name, out var known) ? known : ItemName(name, value);
                    foreach (var item in value) WriteItem(writer, itemName, item);
                    writer.WriteEndElement();
                    return;
                default:
                    writer.WriteElementString(name, Scalar(EnumNames.ContainsKey(parent + "/" + name) ? parent + "/" + name : name, value));
                    return;
            }
        }

        private static void WriteItem(XmlWriter writer, string itemName, JToken item)
        {
            if (item.Type == JTokenType.Null) return;
            writer.WriteStartElement(itemName);
            if (item is JObject o) WriteMembers(writer, itemName, o, itemName);
            else writer.WriteString(Scalar(itemName, item));
            writer.WriteEndElement();
        }

        /// <summary>XmlSerializer names the items of an unannotated list after their type.</summary>
        private static string ItemName(string listName, JToken list)
        {
            var first = list.FirstOrDefault(t => t.Type != JTokenType.Null);
            switch (first?.Type)
            {
                case JTokenType.String: return "string";
                case JTokenType.Integer: return "int";
                case JTokenType.Float: return "double";
                case JTokenType.Boolean: return "boolean";
            }
            // XmlSerializer names the items of a list of objects after the item type. This stub
            // uses the list name without a final "s" (or the whole name if there is none), so the
            // two agree only where a list is named as the plural of its item type.
            return listName.EndsWith("s") ? listName.Substring(0, listName.Length - 1) : listName;
        }

        private static string Scalar(string name, JToken value)
        {
            if (value.Type == JTokenType.Boolean) return (bool)value ? "true" : "false";
            if (value.Type == JTokenType.Integer && EnumNames.TryGetValue(name, out var names))
            {
                var n = (int)value;
                if (n >= 0 && n < names.Length && names[n] != null) return names[n];
            }
            if (value.Type == JTokenType.Float) return ((double)value).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public override Encoding Encoding => new UTF8Encoding(false);
        }
    }
}
