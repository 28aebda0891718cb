// Stands in for the payment vendor: the uid endpoint (uid in a response header), the hosted page that
// leads to the vendor's card page, and the return URL with code=000 once the card is authorised. A billing
// service is not rebuilt: every card is declined (unpaid) unless a test sets Authorises. The
// authorisation is kept on the blob store as the order's payment details.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class PaymentPages
    {
        private readonly BlobStore _blobs;

        public PaymentPages(BlobStore blobs)
        {
            _blobs = blobs;
        }

        private class PendingPayment
        {
            public string Uid { get; set; }
            public string OrderId { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>POST {TotalAmount, OrderId, PaymentType, Language} with paymentVendor and retailer
        /// headers: a started order and a positive amount give a uid in the "uid" response header.</summary>
        public async Task<IResult> Token(HttpContext context)
        {
            JObject body;
            try
            {
                body = await Wire.ReadBody(context.Request);
            }
            catch (JsonException)
            {
                return Wire.Bad("The body is not JSON.");
            }
            var orderId = body.Str("OrderId");
            if (orderId.Length == 0 || orderId.Contains('/') || !await _blobs.Exists(BlobStore.Records, "starts/" + orderId + ".json"))
                return Wire.NotFound("No such order.");
            if (!decimal.TryParse(body.Str("TotalAmount"), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) || amount <= 0)
                return Wire.Bad("TotalAmount must be a positive amount.");

            var pending = new PendingPayment
            {
                Uid = Guid.NewGuid().ToString("N"),
                OrderId = orderId,
                Amount = amount,
            };
            await _blobs.WriteText(BlobStore.Records, "payments/pending/" + pending.Uid + ".json", JsonConvert.SerializeObject(pending));
            context.Response.Headers["uid"] = pending.Uid;
            return Wire.Json(new { uid = pending.Uid });
        }

        private async Task<PendingPayment> Pending(string uid)
        {
            if (string.IsNullOrWhiteSpace(uid) || uid.Contains('/')) return null;
            var text = await _blobs.ReadText(BlobStore.Records, "payments/pending/" + uid + ".json");
            return text == null ? null : JsonConvert.DeserializeObject<PendingPayment>(text);
        }

        /// <summary>GET ?uId=&amp;retailerCode=&amp;paymentVendor=&amp;orderId=: goes on to the vendor's card page.</summary>
        public async Task<IResult> HostedPage(HttpContext context)
        {
            var pending = await Pending(context.Request.Query["uId"]);
            if (pending == null || pending.OrderId != context.Request.Query["orderId"].ToString())
                return Results.Content(Page("Payment", "<p>This payment request is unknown or has expired.</p>"), "text/html", null, 404);
            return Results.Redirect("/payment/vendor/login?uId=" + pending.Uid);
        }

        /// <summary>The vendor's card page: pay with a card, or cancel.</summary>
        public async Task<IResult> VendorLogin(HttpContext context)
        {
            var pending = await Pending(context.Request.Query["uId"]);
            if (pending == null)
                return Results.Content(Page("Payment", "<p>This payment request is unknown or has expired.</p>"), "text/html", null, 404);
            var uid = WebUtility.HtmlEncode(pending.Uid);
            var html = $@"<p>Order {WebUtility.HtmlEncode(pending.OrderId)}: {pending.Amount.ToString("0.00", CultureInfo.InvariantCulture)}</p>
<form method=""post"" action=""/payment/vendor/pay"">
<input type=""hidden"" name=""uId"" value=""{uid}"">
<label>Card number <input name=""cardNumber""></label>
<label>Name on card <input name=""cardName""></label>
<button type=""submit"">Pay</button>
</form>
<p><a href=""/payment/Return?action=cancel&amp;uID={uid}"">Cancel</a></p>";
            return Results.Content(Page("Card payment", html), "text/html");
        }

        /// <summary>Set only by a test's own call; while false every card is declined.</summary>
        public static bool Authorises { get; set; }

        /// <summary>Declines unless a test has set Authorises; then stores the transaction as the order's
        /// payment details (the app's order details show them), closes the request and returns to the
        /// app's completion URL.</summary>
        public async Task<IResult> Pay(HttpContext context)
        {
            string Field(string name) => context.Request.HasFormContentType ? context.Request.Form[name].ToString() : string.Empty;
            var pending = await Pending(Field("uId"));
            if (pending == null)
                return Results.Content(Page("Payment", "<p>This payment request is unknown or has expired.</p>"), "text/html", null, 404);

            if (!Authorises)
                return Results.Redirect($"/payment/Return?code=005&message=Declined&uID={pending.Uid}");

            var number = new string(Field("cardNumber").Where(char.IsDigit).ToArray());
            var last4 = number.Substring(Math.Max(0, number.Length - 4));
            var now = DateTime.UtcNow;
            var details = new
            {
                CardNumber = new string('*', number.Length - last4.Length) + last4,
                CardNameLabel = Field("cardName").Length > 0 ? Field("cardName") : CardType(number) + " ending in " + last4,
                CardType = CardType(number),
                TransactionId = now.ToString("yyMMddHHmmssfff", CultureInfo.InvariantCulture),
                TransactionDateStr = now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " UTC",
                TransactionType = "Authorization",
                ApprovalCode = Math.Abs(pending.Uid.GetHashCode() % 1000000).ToString("000000"),
                Message = "Approved",
                IsBillingAddressPresent = false,
                BillingAddressLabel = string.Empty,
                BillingAddressCityProvince = string.Empty,
            };
            await _blobs.WriteText(BlobStore.Records, "payments/" + pending.OrderId + ".json", JsonConvert.SerializeObject(details));
            await _blobs.Delete(BlobStore.Records, "payments/pending/" + pending.Uid + ".json");
            return Results.Redirect($"/payment/Return?code=000&message=Approved&uID={pending.Uid}");
        }

        /// <summary>The completion URL the app watches for.</summary>
        public IResult Return(HttpContext context)
        {
            var code = context.Request.Query["code"].ToString();
            var text = context.Request.Query["action"] == "cancel" ? "Payment cancelled."
                : code == "000" ? "Payment approved." : "Payment declined.";
            return Results.Content(Page("Payment", "<p>" + text + "</p>"), "text/html");
        }

        private static string CardType(string number)
        {
            if (number.StartsWith("4")) return "Visa";
            if (number.StartsWith("5")) return "MasterCard";
            if (number.StartsWith("34") || number.StartsWith("37")) return "Amex";
            return "Card";
        }

        private static string Page(string title, string body)
            => $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(title)}</title></head><body><h1>{WebUtility.HtmlEncode(title)}</h1>{body}</body></html>";
    }
}
