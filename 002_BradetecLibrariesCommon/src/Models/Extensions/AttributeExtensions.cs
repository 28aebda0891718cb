/*
 * Reads typed settings and localized values out of product attributes, each attribute holding
 * lists of localized names and localized values. GetNames and GetLocalizations find the first
 * attribute whose name matches a key, preferring a name in the requested culture and then falling
 * back. The display-type and boolean helpers call GetNames with a LocalizationKey member name and
 * parse only the first value, giving None or false when none is found. CheckForValue matches an
 * attribute against a filter dictionary instead.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Product;
using System;
using System.Collections.Generic;
using System.Linq;
using Attribute = Bradetec.Libraries.Common.Models.Product.Attribute;

namespace Bradetec.Libraries.Common.Models.Extensions
{
	public static class AttributeExtensions
	{
		/// <summary>
		/// Uses the Value field on both sides. It returns true when any of the attribute's name
		/// values is a dictionary key whose list holds one of the attribute's values, ignoring
		/// case. Example: names {"Color"} and values {"Red"} against {"Color": ["red"]} give true.
		/// </summary>
		public static bool CheckForValue(this Attribute attribute, IDictionary<string, IEnumerable<string>> attributeNameValues)
		{
			foreach (var name in attribute.Name)
			{
				if (attributeNameValues.ContainsKey(name.Value))
				{
					foreach (var valueLocalization in attribute.Value)
					{
						if (attributeNameValues[name.Value].Any(x => x.Equals(valueLocalization.Value, StringComparison.OrdinalIgnoreCase)))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		public static ProductDisplayType GetDisplayType(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.DisplayType.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var type = ProductDisplayType.None;
				// Only the first value is read, and Enum.TryParse overwrites type, so text that
				// names no member yields the enum's zero value.
				Enum.TryParse(attributeValues.First(), out type);
				return type;
			}
			return ProductDisplayType.None;
		}

		public static bool IsMultiPage(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.MultiPage.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var multi = false;
				// bool.TryParse accepts "true" or "false" in any case, with surrounding whitespace
				// allowed. "1", "yes" or any other text leaves false. The helpers below repeat
				// this pattern, each with its own key.
				bool.TryParse(attributeValues.First(), out multi);
				return multi;
			}

			return false;
		}

		public static bool SupportsTheme(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.SupportsTheme.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		public static bool SkipProductOptionsPage(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.SkipProductOptions.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		public static bool SavedProjects(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.SavedProjects.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		public static bool SkipExpandedThemePageView(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.SkipExpandedThemeView.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		public static bool SkipEnvelopeView(this ICollection<Attribute> attributes, string culture)
		{
			var attributeValues = attributes.GetNames(LocalizationKey.SkipEnvelopeView.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		/// <summary>
		/// General form of the boolean helpers: the given LocalizationKey member name becomes the
		/// attribute key.
		/// </summary>
		public static bool getBoolValue(this ICollection<Attribute> attributes, LocalizationKey localicationKey, string culture)
		{
			var attributeValues = attributes.GetNames(localicationKey.ToString(), culture);
			if (attributeValues.Count > 0)
			{
				var supports = false;
				bool.TryParse(attributeValues.First(), out supports);
				return supports;
			}

			return false;
		}

		/// <summary>
		/// Returns the Name of every value of the matched attribute, whatever the value's culture.
		/// Example: for key "MultiPage" and culture "fr-CA", an attribute named only in "en-US"
		/// misses the culture pass, is found by the fallback, and returns e.g. ["true"].
		/// </summary>
		public static ICollection<string> GetNames(this ICollection<Attribute> attributes, string key, string culture)
		{
			if (attributes == null)
				return new List<string>();

			List<string> result = null;

			if (!string.IsNullOrWhiteSpace(culture))
			{
				// Key and culture must match on the same name entry, both ignoring case, and the
				// first such attribute wins.
				var attribute = attributes.FirstOrDefault(attr => attr.Name.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase) && x.Culture.Equals(culture, StringComparison.InvariantCultureIgnoreCase)) != null);
				if (attribute != null)
				{
					var values = new List<string>();
					foreach (var item in attribute.Value)
					{
						values.Add(item.Name);
					}

					return values;
				}
			}

			if (result == null)
			{
				var attribute = attributes.FirstOrDefault(attr => attr.Name.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase)) != null);
				if (attribute == null)
				{
					return new List<string>();
				}
				var values = new List<string>();
				foreach (var item in attribute.Value)
				{
					values.Add(item.Name);
				}

				return values;
			}

			return new List<string>();
		}

		public static ICollection<Localization> GetLocalizations(this ICollection<Attribute> attributes, string key, string culture)
		{
			if (attributes == null)
				return new List<Localization>();

			List<string> result = null;

			if (!string.IsNullOrWhiteSpace(culture))
			{
				var attribute = attributes.FirstOrDefault(attr => attr.Name.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase) && x.Culture.Equals(culture, StringComparison.InvariantCultureIgnoreCase)) != null);
				if (attribute != null)
				{
					// The name match ignores case, but this value filter compares culture exactly.
					// A name match returns here even if the filter leaves the list empty.
					return attribute.Value.Where(x => x.Culture.Equals(culture)).ToList();
				}
			}

			// If we have a 2-character culture, we need to check for these locals again
			// 4-character culture would have failed the first check though
			if (!string.IsNullOrWhiteSpace(culture) && culture.Length >= 2)
			{
				// Compares only the first two characters, so "fr-CA" matches a name in "fr-FR".
				// Names carrying this key, and all values of the matched attribute, need a Culture
				// of at least two characters or Substring throws.
				var attribute = attributes.FirstOrDefault(attr => attr.Name.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase) && x.Culture.Substring(0, 2).Equals(culture.Substring(0, 2), StringComparison.InvariantCultureIgnoreCase)) != null);
				if (attribute != null)
				{
					// GroupBy keeps source order, so among values sharing a Name the first listed
					// survives. For example, "Rouge" in fr-FR followed by "Rouge" in fr-CA keeps
					// only the fr-FR entry.
					return attribute.Value.Where(x => x.Culture.Substring(0, 2).Equals(culture.Substring(0, 2))).GroupBy(x => x.Name).Select(y => y.FirstOrDefault()).ToList();
				}
			}

			if (result == null)
			{
				var attribute = attributes.FirstOrDefault(attr => attr.Name.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase)) != null);
				if (attribute == null)
				{
					return new List<Localization>();
				}

				// Last resort: any culture, deduplicated by Name the same way.
				return attribute.Value.GroupBy(x => x.Name).Select(y => y.FirstOrDefault()).ToList();
			}

			return new List<Localization>();
		}
	}
}
