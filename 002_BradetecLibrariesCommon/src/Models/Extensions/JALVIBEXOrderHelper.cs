/*
 * Static helpers and extension methods for the JALVIBEXOrder model: they cover where an order
 * lives on disk, and how it is built, queried, priced and converted to and from XML or JSON. Order
 * folders are named by roll ID and hold the order as rollId.xml, plus small marker files written
 * by the Write helpers. Initialize and CreateBirthCertificate stamp UTC times, the local time-zone
 * id and source data, which getters such as GetOrderDateTime and GetClientId later read back.
 * Key/value data on orders and items lives in Specifics lists, and each key holds at most one
 * entry. XML goes through one cached serializer whose root element is TPXXML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Reflection;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Models.Shipping;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using TimeZoneConverter;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Extensions
{
	public static class JALVIBEXOrderHelper
	{
		#region Directory Access
		/// <summary>
		/// The suffix is appended to the folder text, not added as a path segment. For example,
		/// folder "C:\Orders" with suffix "_test" and roll "R1" gives "C:\Orders_test\R1". A blank
		/// folder falls back to C:\Orders.
		/// </summary>
		public static string GetOrderDirectory(string rollId, string directorySuffix, string orderFolder)
		{
			if (string.IsNullOrWhiteSpace(orderFolder))
				orderFolder = @"C:\Orders";
			if (!string.IsNullOrWhiteSpace(directorySuffix))
				orderFolder = orderFolder + directorySuffix;
			return Path.Combine(orderFolder, rollId);
		}

		/// <summary>
		/// Keeps only the last two backslash-separated segments and re-roots them under the upload
		/// folder. For example, "D:\A\B\C\f.jpg" splits into five parts, which gives
		/// "C:\Upload\C\f.jpg". A path with two or fewer segments is returned unchanged.
		/// </summary>
		public static string GetUploadPath(string path, string uploadFolder)
		{
			string fixedPath = path;

			string[] pathElements = path.Split('\\');
			if (pathElements.Length > 2)
			{
				if (string.IsNullOrEmpty(uploadFolder))
					uploadFolder = @"C:\Upload";
				string[] newPath = { uploadFolder, pathElements[pathElements.Length - 2], pathElements[pathElements.Length - 1] };
				fixedPath = string.Join("\\", newPath);
			}
			return fixedPath;
		}

		/// <summary>
		/// Returns the text before the first underscore, so "123_4_img.jpg" gives "123". A name
		/// with no underscore gives an index of -1, and Substring then throws.
		/// </summary>
		public static string GetOrderIDFromMediaClipImage(string filename)
		{
			string imageName = Path.GetFileName(filename);
			int idx = imageName.IndexOf('_');
			return imageName.Substring(0, idx);
		}

		/// <summary>
		/// Returns everything before the second underscore, so "123_4_img.jpg" gives "123_4". At
		/// least two underscores are required; otherwise Substring receives -1 and throws.
		/// </summary>
		public static string GetOrderItemIDFromMediaClipImage(string filename)
		{
			string imageName = Path.GetFileName(filename);
			int first = imageName.IndexOf('_');
			int second = imageName.IndexOf('_', first + 1);
			return imageName.Substring(0, second);
		}

		/// <summary>
		/// Returns everything after the second underscore, so "123_4_img.jpg" gives "img.jpg". Any
		/// later underscores stay in the result.
		/// </summary>
		public static string GetOrderItemImageFromMediaClipImage(string filename)
		{
			string imageName = Path.GetFileName(filename);
			int first = imageName.IndexOf('_');
			int second = imageName.IndexOf('_', first + 1);
			return imageName.Substring(second + 1);
		}

		/// <summary>
		/// Searches root\Order_{itemId} and all its subfolders for the image name. A path is
		/// returned only when exactly one match exists. Zero or several matches give an empty
		/// string, and Directory.GetFiles throws if the folder is missing.
		/// </summary>
		public static string GetMediaClipRenderPath(string filename, string mediaClipRenderRoot)
		{
			string orderItemId = GetOrderItemIDFromMediaClipImage(filename);
			string imageName = GetOrderItemImageFromMediaClipImage(filename);
			if (string.IsNullOrEmpty(mediaClipRenderRoot))
				mediaClipRenderRoot = GetUNCPath(@"C:\Program Files\Mediaclip\Clip Producer\WorkingFolder");
			string orderItemIdPath = Path.Combine(mediaClipRenderRoot, $"Order_{orderItemId}");

			var files = Directory.GetFiles(orderItemIdPath, imageName, SearchOption.AllDirectories);
			if (files.Length == 1)
				return files[0];

			return string.Empty;
		}

		/// <summary>
		/// Turns a local drive path into a share path by replacing its first segment with \\ plus
		/// this machine's name. For example, "C:\Program Files\X" becomes
		/// "\\&lt;machine&gt;\Program Files\X". Paths that already start with \\ are returned as
		/// they are.
		/// </summary>
		public static string GetUNCPath(string path)
		{
			string fixedPath = path;
			if (path.IndexOf(@"\\") != 0)
			{
				string machineName = Environment.MachineName;
				string[] pathElements = path.Split('\\');
				pathElements.SetValue(@"\\" + machineName, 0);
				fixedPath = string.Join("\\", pathElements);
			}
			return fixedPath;
		}

		public static string GetOrderPath(string orderFolder, string rollId)
		{
			return Path.Combine(orderFolder, rollId + ".xml");
		}

		public static string GetEndDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "end.txt");
		}

		public static string GetSuccessDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "success.txt");
		}

		public static string GetSuccessWaitConfirmDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "successwaitconfirm.txt");
		}

		public static string GetErrorDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "errorlog.txt");
		}

		public static string GetCancelDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "cancel.txt");
		}

		public static string GetRetryDotTxtPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "retry.txt");
		}

		public static string GetLockPath(string orderFolder)
		{
			return Path.Combine(orderFolder, "lock");
		}

		/// <summary>
		/// Writes a marker file whose content is the text "True", creating or overwriting it. It
		/// returns false without writing anything when the order folder does not exist.
		/// </summary>
		public static bool WriteOrderTextFile(string textFile, string orderFolder)
		{
			if (Directory.Exists(orderFolder))
			{
				using (var sw = new StreamWriter(textFile))
				{
					sw.Write(true);
					sw.Close();
				}
				return true;
			}
			return false;
		}

		public static bool WriteCancelDotText(string orderFolder)
		{
			return WriteOrderTextFile(GetCancelDotTxtPath(orderFolder), orderFolder);
		}

		public static bool WriteEndDotTxt(string orderFolder)
		{
			return WriteOrderTextFile(GetEndDotTxtPath(orderFolder), orderFolder);
		}

		public static bool WriteEndDotTxt(string orderFolder, string rollId)
		{
			return WriteOrderTextFile(GetEndDotTxtPath(orderFolder), orderFolder);
		}

		public static string GetRollIdFromOrderFolder(string orderFolder)
		{
			// Takes the last segment of the folder, which reverses GetOrderDirectory's final step:
			// "C:\Orders\R1" gives "R1". A blank input gives an empty string.
			return string.IsNullOrWhiteSpace(orderFolder) ? string.Empty : new DirectoryInfo(orderFolder).Name;
		}
		#endregion

		/// <summary>
		/// Matched against PickupLocation by IsShipToHome. The two private names below are the
		/// Specifics keys that record where a copied order or item came from.
		/// </summary>
		public static string ShipToHome = "ShipToHome";
		private static string OriginalRollId = "OriginalRollId";
		private static string OriginalItemId = "OriginalItemId";

		/// <summary>
		/// Created once and reused. The XmlSerializer constructor that takes an XmlRootAttribute
		/// generates a new assembly on every call, and those assemblies are not unloaded. The root
		/// override makes reads and writes use the element name TPXXML.
		/// </summary>
		private static readonly XmlSerializer OrderXmlSerializer = new XmlSerializer(typeof(JALVIBEXOrder), new XmlRootAttribute("TPXXML"));
		private static readonly JsonSerializer OrderJsonSerializer = new JsonSerializer();

		/// <summary>
		/// Pads the item number to at least two digits without cutting longer ones: ("R1", 3) gives
		/// "R1_03" and ("R1", 123) gives "R1_123".
		/// </summary>
		public static string BuildExternalId(string rollId, int itemNumber)
		{
			return rollId + "_" + itemNumber.ToString().PadLeft(2, '0');
		}

		public static string GetNextOrderItemId(this JALVIBEXOrder order)
		{
			// Numbering is based on the current item count, so it assumes items were added in
			// sequence. With two items, the next ID is "<roll>_03".
			return BuildExternalId(order.OrderInformation.ID, order.OrderItems.Count + 1);
		}

		public static void Initialize(this JALVIBEXOrder order, string rollId, Guid orderId, JALVIBEXOrderCustomer billToCustomer)
		{
			Initialize(order, rollId, orderId, billToCustomer, null, string.Empty);
		}

		/// <summary>
		/// ShipTo falls back to BillTo when no separate customer is given. DateTimePlaced is
		/// recorded in UTC.
		/// </summary>
		public static void Initialize(this JALVIBEXOrder order, string rollId, Guid orderId, JALVIBEXOrderCustomer billToCustomer, JALVIBEXOrderCustomer shipToCustomer, string tenantTheme)
		{
			order.OrderInformation.ID = rollId;
			order.OrderInformation.GUID = orderId;
			order.OrderInformation.TenantTheme = tenantTheme;
			order.OrderInformation.BillTo = billToCustomer;
			order.OrderInformation.ShipTo = shipToCustomer ?? billToCustomer;
			order.OrderInformation.DateTimePlaced = DateTime.UtcNow;
		}

		public static Assembly GetAssemblyByName(string name)
		{
			// Throws if more than one loaded assembly has this simple name. Returns null if none
			// is loaded.
			return AppDomain.CurrentDomain.GetAssemblies().
				   SingleOrDefault(assembly => assembly.GetName().Name == name);
		}

		public static void CreateBirthCertificate(this JALVIBEXOrder order, JALVIBEXOrderOrigin.OriginType origin, string machineId)
		{
			CreateBirthCertificate(order, origin, machineId, string.Empty, string.Empty);
		}

		public static void CreateBirthCertificate(this JALVIBEXOrder order, JALVIBEXOrderOrigin.OriginType origin, string machineId, string assemblyName, string culture)
		{
			// LifeSpan is reset to 0. The stored time-zone id is what ConvertToLocalTime later
			// uses to turn CreationDateTime back into local time.
			order.BirthCertificate.CreationDateTime = DateTime.UtcNow;
			order.BirthCertificate.TimeZone = TimeZoneInfo.Local.Id;
			order.BirthCertificate.LifeSpan = 0;

			order.BirthCertificate.SourceID = GetOrderSourceInformation(origin, machineId, assemblyName, culture);
		}

		public static JALVIBEXOrderOrigin CreateOrigin(JALVIBEXOrderOrigin.OriginType type)
		{
			return new JALVIBEXOrderOrigin
			{
				Type = type,
				Description = type.ToString(),
			};
		}

		public static JALVIBEXOrderSourceID GetOrderSourceInformation(JALVIBEXOrderOrigin.OriginType origin, string machineId, string assemblyName, string culture)
		{
			// With no name given, the assembly used is the one containing the method that called
			// this one. If a named assembly is not loaded, the lookup gives null and GetName then
			// throws.
			var assembly = string.IsNullOrWhiteSpace(assemblyName) ? Assembly.GetCallingAssembly() : GetAssemblyByName(assemblyName);
			var name = assembly.GetName();
			if (string.IsNullOrEmpty(machineId))
			{
				machineId = "UNKNOWN";
			}
			var sourceInfo = new JALVIBEXOrderSourceID
			{
				Application = name.Name,
				AppVersion = name.Version.ToString(),
				SiteID =
				{
					Site = "0",
					Region = 0,
					Machine = machineId
				},
				Origin = CreateOrigin(origin),
				Culture = culture,
			};
			return sourceInfo;
		}

		#region Order Helper Methods
		/// <summary>
		/// Adds up DisplayQuantity for each ProductKey. For example, items (A,2), (B,1), (A,3) give
		/// {A:5, B:1}. An order with no items gives an empty dictionary.
		/// </summary>
		public static Dictionary<string, int> GetProductSummary(this JALVIBEXOrder jalvibexOrder)
		{
			var productSummary = new Dictionary<string, int>();

			foreach (JALVIBEXOrderItem item in jalvibexOrder.OrderItems)
			{
				if (productSummary.ContainsKey(item.ProductKey))
				{
					productSummary[item.ProductKey] += item.DisplayQuantity;
				}
				else
				{
					productSummary[item.ProductKey] = item.DisplayQuantity;
				}
			}

			return productSummary;
		}

		public static string GetRollId(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.ID;
		}

		public static Guid GetClientId(this JALVIBEXOrder jalvibexOrder)
		{
			// The machine field is only a client ID when it holds a GUID. Values such as "UNKNOWN"
			// yield Guid.Empty.
			return Guid.TryParse(jalvibexOrder.BirthCertificate.SourceID.SiteID.Machine, out Guid clientId) ? clientId : Guid.Empty;
		}

		public static DateTime GetCreationDate(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.BirthCertificate.CreationDateTime;
		}

		public static int GetPaymentType(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.Payment.Type;
		}

		public static string GetFriendlyName(this JALVIBEXOrder jalvibexOrder)
		{
			// Joins only the non-blank parts, so a customer with just a first name gives that name
			// alone and no extra spaces.
			var names = new List<string>();

			if (!string.IsNullOrWhiteSpace(jalvibexOrder.OrderInformation.BillTo.FirstName))
				names.Add(jalvibexOrder.OrderInformation.BillTo.FirstName);
			if (!string.IsNullOrWhiteSpace(jalvibexOrder.OrderInformation.BillTo.LastName))
				names.Add(jalvibexOrder.OrderInformation.BillTo.LastName);

			if (!names.Any())
				return string.Empty;

			return string.Join(" ", names.ToArray());
		}

		public static string GetEmailAddress(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.BillTo.Email;
		}

		public static string GetPhoneNumber(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.BillTo.HomePhone;
		}

		public static string GetTenant(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.TenantTheme;
		}

		public static string GetCulture(this JALVIBEXOrder jalvibexOrder)
		{
			CultureInfo cultureInfo;
			// Returns the culture name chosen by GetCultureInfo, for example "en-US" for preferred
			// language 1033. It returns an empty string when neither source is set.
			return jalvibexOrder.GetCultureInfo(out cultureInfo) ? cultureInfo.Name : string.Empty;
		}

		public static bool IsShipToHome(this JALVIBEXOrder order)
		{
			return order.OrderInformation.PickupLocation.EqualsIgnoreCase(ShipToHome);
		}

		public static DeliveryType GetDeliveryType(this JALVIBEXOrder jalvibexOrder)
		{
			return IsShipToHome(jalvibexOrder) ? DeliveryType.Delivery : DeliveryType.Pickup;
		}

		public static double GetTaxRate(this JALVIBEXOrder jalvibexOrder)
		{
			// Rounded to five decimals, so 0.0812499 becomes 0.08125.
			return Math.Round(jalvibexOrder.OrderInformation.Payment.TaxRate, 5);
		}

		public static double GetShippingTaxRate(this JALVIBEXOrder jalvibexOrder)
		{
			// Note: for backwards compatibility, orders that did not
			//       contain a shipping tax rate will have a value of
			//       -1 and for these orders, we will use the default
			//       tax rate
			if (jalvibexOrder.OrderInformation.Payment.ShippingTaxRate == -1)
			{
				jalvibexOrder.OrderInformation.Payment.ShippingTaxRate = jalvibexOrder.OrderInformation.Payment.TaxRate;
			}

			return Math.Round(jalvibexOrder.OrderInformation.Payment.ShippingTaxRate, 5);
		}

		public static double GetShippingCost(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.Payment.Shipping;
		}

		public static double GetTax(this JALVIBEXOrder jalvibexOrder)
		{
			return jalvibexOrder.OrderInformation.Payment.Tax;
		}

		public static bool GetCultureInfo(this JALVIBEXOrder jalvibexOrder, out CultureInfo cultureInfo)
		{
			var preferredId = jalvibexOrder.OrderInformation.AdditionalInfo.PreferredLanguage;
			// A non-zero PreferredLanguage is treated as a Windows LCID and takes priority over
			// the birth certificate culture. An unknown LCID or culture name makes the CultureInfo
			// constructor throw.
			if (0 != preferredId)
			{
				cultureInfo = new CultureInfo(preferredId);
				return true;
			}

			var culture = jalvibexOrder.BirthCertificate.SourceID.Culture;
			if (!string.IsNullOrWhiteSpace(culture))
			{
				cultureInfo = new CultureInfo(culture);
				return true;
			}

			cultureInfo = null;
			return false;
		}

		public static bool IsFulfillment(this JALVIBEXOrder jalvibexOrder, FulfillmentType fulfillmentType)
		{
			// Checks that every item matches. An order with no items returns true.
			foreach (JALVIBEXOrderItem item in jalvibexOrder.OrderItems)
			{
				if (item.FulfillmentType != (int)fulfillmentType)
					return false;
			}
			return true;
		}

		public static bool HasFulfillment(this JALVIBEXOrder jalvibexOrder, FulfillmentType fulfillmentType)
		{
			// Checks whether at least one item matches. An order with no items returns false.
			foreach (JALVIBEXOrderItem item in jalvibexOrder.OrderItems)
			{
				if (item.FulfillmentType == (int)fulfillmentType)
					return true;
			}
			return false;
		}

		public static bool HasOrderDetails(this JALVIBEXOrder jalvibexOrder)
		{
			// The result depends only on a Mobile origin, the same test IsMobileOrder makes.
			return jalvibexOrder.BirthCertificate.SourceID.Origin.Type == JALVIBEXOrderOrigin.OriginType.Mobile;
		}

		public static bool IsMobileOrder(this JALVIBEXOrder order)
		{
			return order.HasOrigin(JALVIBEXOrderOrigin.OriginType.Mobile);
		}

		public static bool HasOrigin(this JALVIBEXOrder order, JALVIBEXOrderOrigin.OriginType origin)
		{
			return order.BirthCertificate.SourceID.Origin.Type == origin;
		}

		public static DateTime GetOrderDateTime(this JALVIBEXOrder order, ILogger log)
		{
			// convert UTC date time to local time
			return order.ConvertToLocalTime(order.BirthCertificate.CreationDateTime, log);
		}

		public static DateTime ConvertToLocalTime(this JALVIBEXOrder order, DateTime utcDateTime, ILogger log)
		{
			// Without a stored zone the UTC value is returned unchanged, and only a warning is
			// logged.
			if (string.IsNullOrWhiteSpace(order.BirthCertificate.TimeZone))
			{
				log.LogWarning($"ConvertToLocalTime[{order.GetRollId()}] WARNING - time zone not specified!");
				return utcDateTime;
			}

			TimeZoneInfo timeZone;
			try
			{
				// TimeZoneConverter accepts both Windows and IANA ids. The id stored by
				// CreateBirthCertificate comes from the local system, so it can be either form. On
				// any failure, the UTC value is returned after an error is logged.
				timeZone = TZConvert.GetTimeZoneInfo(order.BirthCertificate.TimeZone);
				return TimeZoneInfo.ConvertTime(utcDateTime, timeZone);
			}
			catch (Exception ex)
			{
				log.LogError(ex, $"ConvertToLocalTime[{order.GetRollId()}] ERROR - GetTimeZoneInfo('{order.BirthCertificate.TimeZone}') OR ConvertTime failed!");
				return utcDateTime;
			}
		}

		public static void AddOption(this JALVIBEXOrderItem item, string option)
		{
			item.AddOption(option);
		}

		public static void AddOption(this JALVIBEXOrderItem item, SpecificationKey key)
		{
			item.AddOption(key.ToString());
		}

		public static void AddOption(this JALVIBEXOrderItem item, SpecificationKey key, bool add)
		{
			// The specification key is added only when the flag is true, so a false flag leaves
			// existing options untouched.
			if (!add)
				return;

			item.AddOption(key);
		}

		public static void AddOption(this JALVIBEXOrderItem item, SpecificationKey key, Product.Product product)
		{
			// Adds the option only when the product's specification for the same key reads as
			// true.
			item.AddOption(key, product.Specifications.GetBool(key));
		}

		public static void SetSpecific(this JALVIBEXOrderItem item, SpecificationKey key, string val)
		{
			// Blank values are skipped, so this cannot clear or blank out an existing specific.
			if (string.IsNullOrWhiteSpace(val))
				return;

			item.SetSpecificValue(key.ToString(), val);
		}

		public static void SetSpecific(this JALVIBEXOrderItem item, SpecificationKey key, DateTime date)
		{
			// An unset date (DateTime.MinValue) is skipped. Other dates are stored in the sortable
			// invariant "s" pattern yyyy-MM-ddTHH:mm:ss, which GetSpecificDate can parse back.
			if (default(DateTime) == date)
				return;

			item.SetSpecific(key, date.ToString("s", CultureInfo.InvariantCulture));
		}

		public static void SetSpecific(this JALVIBEXOrderItem item, SpecificationKey key, Product.Product product)
		{
			item.SetSpecific(key, product.Specifications.GetString(key));
		}

		private static JALVIBEXSpecific GetSpecific(List<JALVIBEXSpecific> specifics, string key)
		{
			// Returns the first entry whose key matches exactly (ordinal, case-sensitive), or
			// null.
			return specifics.Find(x => x.Key == key);
		}

		private static string GetSpecificValue(this JALVIBEXOrderItem item, string key)
		{
			var specific = GetSpecific(item.Specifics, key);
			// A missing key reads as an empty string, never null.
			return specific == null ? string.Empty : specific.Value;
		}

		public static string GetSpecificValue(this JALVIBEXOrderItem item, SpecificationKey key)
		{
			return item.GetSpecificValue(key.ToString());
		}

		private static void SetSpecificValue(this JALVIBEXOrderItem item, string key, string value)
		{
			// Upsert: it adds the key when absent and otherwise overwrites the first matching
			// entry, so a key does not get a second entry through this path.
			var specific = GetSpecific(item.Specifics, key);
			if (specific == null)
				item.AddSpecific(key, value);
			else
				specific.Value = value;
		}

		public static string GetParentItemId(this JALVIBEXOrderItem item)
		{
			return item.GetSpecificValue(SpecificationKey.ParentItem);
		}

		public static string GetLinkedParentItemId(this JALVIBEXOrderItem item)
		{
			// A linked product is an item with a:
			//    - non-empty parent item id;                  AND
			//    - Linked To Parent with a true value.

			var parentId = item.GetParentItemId();
			if (string.IsNullOrWhiteSpace(parentId))
			{
				return string.Empty;
			}

			var linkedToParent = item.GetSpecificValue(SpecificationKey.LinkedToParent);
			if (string.IsNullOrWhiteSpace(linkedToParent))
			{
				return string.Empty;
			}

			int value;
			// The flag must be an integer. "1" returns the parent ID, while "0" and non-numeric
			// text such as "true" return empty.
			if (!int.TryParse(linkedToParent, out value))
			{
				return string.Empty;
			}

			return value == 0 ? string.Empty : parentId;
		}

		public static DateTime GetSpecificDate(this JALVIBEXOrderItem item, SpecificationKey key)
		{
			DateTime date;
			// The parse result is ignored. A missing or unparseable value leaves the out variable
			// at DateTime.MinValue, and that is what the method returns.
			DateTime.TryParse(item.GetSpecificValue(key), out date);
			return date;
		}

		public static FulfillmentInfo GetFulfillmentInfo(this JALVIBEXOrderItem item)
		{
			// Dates that are missing come back as DateTime.MinValue rather than null.
			return new FulfillmentInfo
			{
				MinDate = item.GetSpecificDate(SpecificationKey.FulfillmentDateMin),
				MaxDate = item.GetSpecificDate(SpecificationKey.FulfillmentDateMax)
			};
		}

		public static string GetEstimatedDateTime(this JALVIBEXOrderItem item)
		{
			var fulfillmentInfo = item.GetFulfillmentInfo();
			return fulfillmentInfo.GetEstimatedDateTime((FulfillmentType)item.FulfillmentType);
		}

		public static JALVIBEXOrderItem FindItem(this List<JALVIBEXOrderItem> items, string id)
		{
			// Returns the first item with an exactly equal ID, or null if there is none.
			foreach (var item in items)
			{
				if (id == item.ID)
				{
					return item;
				}
			}
			return null;
		}

		public static JALVIBEXOrderItem FindItemWithSameDescription(this List<JALVIBEXOrderItem> items, string description)
		{
			// Returns the first item whose description matches exactly, or null if there is none.
			foreach (var item in items)
			{
				if (description == item.Description)
				{
					return item;
				}
			}
			return null;
		}

		private static JALVIBEXSpecific GetOriginalRollIdSpecific(this JALVIBEXOrder order)
		{
			return GetSpecific(order.OrderInformation.Specifics, OriginalRollId);
		}

		public static void SetOriginalRollId(this JALVIBEXOrder order, string origRollId)
		{
			var specific = order.GetOriginalRollIdSpecific();
			// Adds the specific the first time and overwrites it afterwards, so the order keeps a
			// single OriginalRollId entry.
			if (specific == null)
			{
				order.OrderInformation.Specifics.Add(new JALVIBEXSpecific { Key = OriginalRollId, Value = origRollId });
			}
			else
			{
				specific.Value = origRollId;
			}
		}

		public static string GetOriginalRollId(this JALVIBEXOrder order)
		{
			var specific = order.GetOriginalRollIdSpecific();
			// An order that was never copied reports its own current ID as its original.
			return specific == null ? order.OrderInformation.ID : specific.Value;
		}

		private static JALVIBEXSpecific GetOriginalItemIdSpecific(this JALVIBEXOrderItem item)
		{
			return GetSpecific(item.Specifics, OriginalItemId);
		}

		public static void SetOriginalItemId(this JALVIBEXOrderItem item, string origItemId)
		{
			var specific = item.GetOriginalItemIdSpecific();
			// Upserts the single OriginalItemId entry on the item.
			if (specific == null)
			{
				item.Specifics.Add(new JALVIBEXSpecific { Key = OriginalItemId, Value = origItemId });
			}
			else
			{
				specific.Value = origItemId;
			}
		}

		public static string GetOriginalItemId(this JALVIBEXOrderItem item)
		{
			var specific = item.GetOriginalItemIdSpecific();
			// Falls back to the item's own ID when no original was recorded.
			return specific == null ? item.ID : specific.Value;
		}

		public static List<string> GetBlobStorageImagePaths(this JALVIBEXOrder jalvibexOrder, string localUserPath)
		{
			List<string> paths = new List<string>();

			foreach (JALVIBEXOrderItem item in jalvibexOrder.OrderItems)
			{
				foreach (var image in item.ImageList)
				{
					// The extension is always replaced with ".JPG", so "photo.png" uploads as
					// "PHOTO.JPG".
					string uploadLocation = Path.GetFileNameWithoutExtension(image.Path) + ".JPG";
					// Storage paths are case sensitive, so we have to make sure the location is consistent.
					paths.Add((item.ID + "/" + uploadLocation).ToUpperInvariant());
					// This rewrites each image path in place to localUserPath\itemId\name.JPG.
					// Because VerifyAssetsExist reads image.Path, after this call it checks these
					// local paths.
					image.Path = Path.Combine(localUserPath, item.ID, uploadLocation);
				}
			}

			return paths;
		}

		public static bool VerifyAssetsExist(this JALVIBEXOrder jalvibexOrder, out string asset)
		{
			asset = string.Empty;

			// Stops at the first missing file and returns its path through asset. When every file
			// exists, or there are no images, asset stays empty.
			foreach (JALVIBEXOrderItem item in jalvibexOrder.OrderItems)
			{
				for (int i = 0; i < item.ImageList.Count; i++)
				{
					if (!File.Exists(item.ImageList[i].Path))
					{
						asset = item.ImageList[i].Path;
						return false;
					}
				}
			}

			return true;
		}
		#endregion

		#region Deserialize

		public static OrderFormat DetermineOrderFormat(string orderData)
		{
			// JSON is checked before XML. Data matching neither check is reported as Unknown.
			if (SerializationHelper.IsJson(orderData))
				return OrderFormat.Json;
			if (SerializationHelper.IsXml(orderData))
				return OrderFormat.Xml;

			return OrderFormat.Unknown;
		}

		public static JALVIBEXOrder Deserialize(string orderData, OrderFormat format)
		{
			if (string.IsNullOrWhiteSpace(orderData))
				return null;
			// An Unknown format triggers detection. If detection also fails, null is returned
			// rather than an exception thrown.
			if (format == OrderFormat.Unknown)
			{
				format = JALVIBEXOrderHelper.DetermineOrderFormat(orderData);
			}

			switch (format)
			{
				case OrderFormat.Unknown:
					return null;
				case OrderFormat.Json:
					return JALVIBEXOrderHelper.DeserializeJson(orderData);
				case OrderFormat.Xml:
					return JALVIBEXOrderHelper.DeserializeXml(orderData);
			}
			return null;
		}

		[Obsolete("Please use type specific version (i.e. DeserializeXml or DeserializeJson)")]
		public static JALVIBEXOrder Deserialize(string orderData)
		{
			// This overload always treats the data as XML and never runs format detection.
			return Deserialize(orderData, OrderFormat.Xml);
		}

		public static JALVIBEXOrder DeserializeXml(string orderXml)
		{
			if (string.IsNullOrWhiteSpace(orderXml))
				return null;

			using (TextReader reader = new StringReader(orderXml))
			{
				// Data whose root element is not TPXXML makes XmlSerializer throw
				// InvalidOperationException.
				return OrderXmlSerializer.Deserialize(reader) as JALVIBEXOrder;
			}
		}

		public static JALVIBEXOrder Deserialize(Stream orderXml)
		{
			// No null or empty check is made, and the stream is left open for the caller.
			return OrderXmlSerializer.Deserialize(orderXml) as JALVIBEXOrder;
		}
		#endregion

		#region Serialize
		public static string Serialize(JALVIBEXOrder order)
		{
			// With no format given, the output is XML.
			return Serialize(order, OrderFormat.Xml);
		}

		public static string SerializeXml(JALVIBEXOrder order)
		{
			// UTF8Encoding(false) writes no byte-order mark, so the returned string does not start
			// with a BOM character.
			var encoding = new UTF8Encoding(false);
			// Force an XmlTextWriter to be used as opposed to an
			// XmlDictionaryWriter, which is the preferable writer
			// and by default is chosen by .NET Core. The target
			// serializers are expecting an XmlTextWriter. There
			// was concern about why the XmlDictionaryWriter is
			// not the default, which is why this change was made.
			var stream = new MemoryStream();
			using (var writer = new XmlTextWriter(stream, encoding))
			{
				writer.Formatting = System.Xml.Formatting.Indented;

				OrderXmlSerializer.Serialize(writer, order);
				stream = (MemoryStream)writer.BaseStream;
				var xml = encoding.GetString(stream.ToArray());
				stream.Dispose();
				return xml;
			}
		}

		public static JALVIBEXOrder DeserializeJson(string orderJson)
		{
			if (string.IsNullOrWhiteSpace(orderJson))
				return null;

			// Uses Json.NET with its default settings.
			return JsonConvert.DeserializeObject<JALVIBEXOrder>(orderJson);
		}

		public static JALVIBEXOrder DeserializeJson(Stream stream)
		{
			// Disposing the StreamReader also disposes the caller's stream.
			using (StreamReader streamReader = new StreamReader(stream))
			using (JsonTextReader jsonReader = new JsonTextReader(streamReader))
			{
				return OrderJsonSerializer.Deserialize<JALVIBEXOrder>(jsonReader);
			}
		}

		public static string SerializeJson(JALVIBEXOrder order)
		{
			return JsonConvert.SerializeObject(order);
		}

		public static string Serialize(this JALVIBEXOrder order, OrderFormat orderFormat)
		{
			if (orderFormat == OrderFormat.Json)
				return JALVIBEXOrderHelper.SerializeJson(order);
			if (orderFormat == OrderFormat.Xml)
				return JALVIBEXOrderHelper.SerializeXml(order);

			// An Unknown format produces an empty string.
			return string.Empty;
		}

		public static void Load(this JALVIBEXOrder order, string orderPath)
		{
			JALVIBEXOrder actualOrder;
			using (TextReader reader = new StreamReader(orderPath))
			{
				// Only XML is read here. The three parts are then copied onto the existing
				// instance, so other references to the same order see the loaded data.
				actualOrder = (JALVIBEXOrder)OrderXmlSerializer.Deserialize(reader);
				reader.Close();
			}
			order.BirthCertificate = actualOrder.BirthCertificate;
			order.OrderInformation = actualOrder.OrderInformation;
			order.OrderItems = actualOrder.OrderItems;
		}

		public static JALVIBEXOrder Load(string orderPath)
		{
			var order = new JALVIBEXOrder();
			order.Load(orderPath);
			return order;
		}

		public static void Save(this JALVIBEXOrder order, string orderPath)
		{
			// Write changes to a temp file before moving it to the final destination.
			// This is so a reader does not pick up the file while we're still writing it.
			string tempFile = Path.GetTempFileName();
			using (FileStream fs = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
			{
				using (TextWriter writer = new StreamWriter(fs))
				{
					OrderXmlSerializer.Serialize(writer, order);
					writer.Close();
					fs.Close();
				}
			}

			// A missing folder is created. An existing order file is deleted first, because
			// File.Move throws when the destination already exists.
			var directoryName = Path.GetDirectoryName(orderPath);
			if (!Directory.Exists(directoryName))
				Directory.CreateDirectory(directoryName);
			else if (File.Exists(orderPath))
				File.Delete(orderPath);

			File.Move(tempFile, orderPath);
		}
		#endregion

		#region Order Totals
		public static double CalculateSubtotal(this JALVIBEXOrder order)
		{
			double subtotal = 0;

			foreach (JALVIBEXOrderItem item in order.OrderItems)
			{
				// Adds UnitTotal of every item without rounding. Rounding happens in AssignTotals.
				subtotal += item.UnitTotal;
			}

			return subtotal;
		}

		public static void AssignTotals(this JALVIBEXOrder order, double subtotal, double tax)
		{
			AssignTotals(order, subtotal, tax, 0);
		}

		public static void AssignTotals(this JALVIBEXOrder order, double subtotal, double tax, double shipping)
		{
			// Each part is rounded to cents first, and Total is summed from the rounded parts.
			// With the default banker's rounding, subtotal 19.999, tax 1.6 and shipping 0 give
			// 20.00, 1.60, 0.00 and a total of 21.60.
			order.OrderInformation.Payment.SubTotal = Math.Round(subtotal, 2);
			order.OrderInformation.Payment.Tax = Math.Round(tax, 2);
			order.OrderInformation.Payment.Shipping = Math.Round(shipping, 2);
			order.OrderInformation.Payment.Total = Math.Round(order.OrderInformation.Payment.SubTotal + order.OrderInformation.Payment.Shipping + order.OrderInformation.Payment.Tax, 2);
		}

		public static void ApplyTaxRate(this JALVIBEXOrder jalvibexOrder, double taxRate)
		{
			double subtotal = jalvibexOrder.OrderInformation.Payment.SubTotal;
			double shipping = jalvibexOrder.OrderInformation.Payment.Shipping;
			// A single rate is applied to subtotal plus shipping. For example, 100 + 10 at 0.05
			// gives tax 5.50 and total 115.50. ShippingTaxRate is left unchanged.
			double tax = Math.Round((subtotal + shipping) * taxRate, 2);
			double total = Math.Round((subtotal + shipping + tax), 2);

			jalvibexOrder.OrderInformation.Payment.TaxRate = taxRate;
			jalvibexOrder.OrderInformation.Payment.Tax = tax;
			jalvibexOrder.OrderInformation.Payment.Total = total;
		}

		public static void ApplyTaxRates(this JALVIBEXOrder jalvibexOrder, double salesTaxRate, double shippingTaxRate)
		{
			double subtotal = jalvibexOrder.OrderInformation.Payment.SubTotal;
			double shipping = jalvibexOrder.OrderInformation.Payment.Shipping;
			// Sales and shipping are taxed separately, then summed and rounded once. For example,
			// 100 at 0.05 plus 10 at 0 gives tax 5.00 and total 115.00. Both rates are stored.
			double tax = Math.Round((subtotal * salesTaxRate) + (shipping * shippingTaxRate), 2);
			double total = Math.Round((subtotal + shipping + tax), 2);

			jalvibexOrder.OrderInformation.Payment.TaxRate = salesTaxRate;
			jalvibexOrder.OrderInformation.Payment.ShippingTaxRate = shippingTaxRate;
			jalvibexOrder.OrderInformation.Payment.Tax = tax;
			jalvibexOrder.OrderInformation.Payment.Total = total;
		}
		#endregion

		#region Item Quantity

		private static int GetQuantity(this JALVIBEXOrderItemImage image, JALVIBEXOrderItem item)
		{
			// The image's relative quantity adjusts the item quantity. Quantity 2 with a relative
			// quantity of 1 gives 3.
			return item.Quantity + image.RelativeQuantity;
		}

		public static int GetTotalQuantity(this JALVIBEXOrderItem item)
		{
			int count = 0;
			// Adds the per-image quantities. Quantity 2 with images at relative 0 and 1 gives 2 +
			// 3 = 5. An item with no images gives 0.
			foreach (JALVIBEXOrderItemImage image in item.ImageList)
			{
				count += image.GetQuantity(item);
			}

			return count;
		}

		public static int GetQuantity(this JALVIBEXOrderItem item)
		{
			// With no images the item's own Quantity is the answer.
			if (0 == item.ImageList.Count)
			{
				return item.Quantity;
			}
			else
			{
				// -1 is used as both "not yet set" and the result when images disagree. Images at
				// 3, 3 give 3, while 3, 4 give -1.
				int quantity = -1;
				foreach (JALVIBEXOrderItemImage image in item.ImageList)
				{
					int imageQuantity = image.GetQuantity(item);

					if (-1 == quantity)
					{
						quantity = imageQuantity;
					}
					else if (quantity != imageQuantity)
					{
						// we * can't * be sure of the quantity!
						return -1;
					}
				}

				return quantity;
			}
		}

		public static string Summary(this JALVIBEXOrderCustomer customer, bool includeAddress, bool includeExtraInfo)
		{
			var sb = new StringBuilder();
			// The name line joins first and last name with a space even if one of them is blank,
			// so only a first name leaves a trailing space.
			if (!string.IsNullOrWhiteSpace(customer.FirstName) || !string.IsNullOrWhiteSpace(customer.LastName))
			{
				sb.AppendLine(customer.FirstName + " " + customer.LastName);
			}

			if (includeAddress)
			{
				if (!string.IsNullOrWhiteSpace(customer.Street))
				{
					sb.AppendLine(customer.Street);
				}

				if (!string.IsNullOrWhiteSpace(customer.Street2))
				{
					sb.AppendLine(customer.Street2);
				}

				var addr = string.Empty;
				// The line is built as City, Province PostalCode, with separators added only
				// between present parts. City C, province P and postal code Z give "C, P Z", while
				// only P and Z give "P Z".
				if (!string.IsNullOrWhiteSpace(customer.City))
				{
					addr += customer.City;
				}

				if (!string.IsNullOrWhiteSpace(customer.Province))
				{
					if (!string.IsNullOrWhiteSpace(addr))
					{
						addr += ", ";
					}
					addr += customer.Province;
				}

				if (!string.IsNullOrWhiteSpace(customer.PostalCode))
				{
					if (!string.IsNullOrWhiteSpace(addr))
					{
						addr += " ";
					}
					addr += customer.PostalCode;
				}

				if (!string.IsNullOrWhiteSpace(addr))
				{
					sb.AppendLine(addr);
				}
			}

			if (includeExtraInfo)
			{
				if (!string.IsNullOrWhiteSpace(customer.HomePhone))
					sb.AppendLine(customer.HomePhone);
				if (!string.IsNullOrWhiteSpace(customer.Email))
					sb.AppendLine(customer.Email);
			}

			// Each included line ends with a newline. A customer with nothing to show gives an
			// empty string.
			return sb.ToString();
		}

		#endregion
		public static void SetOrderOrigin(this JALVIBEXOrder order, int processingOrderOrigin)
		{
			try
			{
				// Values that are not defined members of the enum fall back to Unknown. Any
				// exception here, such as one raised by Enum.IsDefined, also yields Unknown.
				if (Enum.IsDefined(typeof(JALVIBEXOrderOrigin.OriginType), processingOrderOrigin))
				{
					order.BirthCertificate.SourceID.Origin.Type = (JALVIBEXOrderOrigin.OriginType)processingOrderOrigin;
				}
				else
				{
					order.BirthCertificate.SourceID.Origin.Type = JALVIBEXOrderOrigin.OriginType.Unknown;
				}
			}
			catch (Exception)
			{
				order.BirthCertificate.SourceID.Origin.Type = JALVIBEXOrderOrigin.OriginType.Unknown;
			}
		}

		#region Shipping Methods

		public static ShippingOptionType GetShippingMethod(this JALVIBEXOrder order)
		{
			// The order stores its shipping method as text, so it goes through the string
			// converter.
			return ShippingOptionTypeHelper.FromIntString(order.OrderInformation.ShippingMethod);
		}

		public static ShippingOptionType GetShippingMethod(this JALVIBEXOrderItem item)
		{
			// The item stores its shipping method as a numeric value, which is cast to int for the
			// converter.
			return ShippingOptionTypeHelper.FromInt((int)item.ShippingMethod);
		}

		#endregion Shipping Methods
	}
}
