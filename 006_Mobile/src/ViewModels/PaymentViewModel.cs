/*
 * Prepares and finishes a hosted credit-card payment for the current cart. The constructor takes a
 * snapshot of the cart total, order id, configured payment vendor and tenant retailer code.
 * GetPaymentInfoUrl serializes the payment values to JSON and posts them to the payment-uid
 * endpoint, which returns a uid in a response header. It then builds the hosted payment page URL
 * from that uid. After the hosted page finishes, ProcessCompletedUrl reads the redirect URL's
 * query string to decide whether the payment succeeded and returns its uid. Errors are logged to
 * telemetry and turned into empty strings or false.
 */
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Services.Tenant;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using Xamarin.Essentials;
using Newtonsoft.Json;
using System.Linq;

namespace Mobile.ViewModels
{
    public class PaymentViewModel : BaseViewModel
    {

        /// <summary>
        /// Captured once at construction, so later cart changes do not reach this payment.
        /// </summary>
        private readonly decimal _totalAmount;
        private readonly string _orderId;
        private readonly string _retailerCode;
        private readonly string _paymentVendor;

        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        private const string PAYMENT_MESSAGE_KEY = "message";
        private const string PAYMENT_UID_KEY = "uID";
        private const string PAYMENT_CODE_KEY = "code";
        private const string PAYMENT_ACTION_KEY = "action";
        private const string PAYMENT_SUCCESS_MESSAGE = "Success";
        private const string PAYMENT_ERROR_KEY = "error";

        public PaymentViewModel()
        {
            _totalAmount = App.CartLandingPage.CurrentCart.Total;
            _orderId = App.CartLandingPage.CurrentCart.StartOrderResult.OrderId;
            _paymentVendor = Settings.PaymentVendor;
            // The enum member name of the tenant code; it is sent both as a request header and in
            // the hosted URL.
            _retailerCode = Enum.GetName(typeof(RetailerCode), App.TenantContext.Code);
        }

        private ByteArrayContent GetContent()
        {
            // Two decimals are forced. In a culture with a comma separator, 12.5 formats as
            // "12,50", and the replace below turns it into "12.50".
            string totalAmount = _totalAmount.ToString("F2");
            if (totalAmount.Contains(","))
            {
                totalAmount = totalAmount.Replace(',', '.');
            }
            
            string paymentCultureCode = GetPaymentVendorCultureCode();
            Dictionary<string, string> paymentValuesDictionary = new Dictionary<string, string>
            {
                { "TotalAmount", totalAmount },
                { "OrderId", _orderId },
                { "PaymentType", "Credit_Card" },
                { "Language", paymentCultureCode }
            };
            return GetPaymentData(paymentValuesDictionary);
        }

        private string GetPaymentUid(ByteArrayContent byteContent)
        {
            try
            {
                using (var hcWebsite = new HttpClient())
                {
                    hcWebsite.DefaultRequestHeaders.Accept.Clear();
                    hcWebsite.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    hcWebsite.DefaultRequestHeaders.Add("paymentVendor", _paymentVendor);
                    hcWebsite.DefaultRequestHeaders.Add("retailer", _retailerCode);

                    // Blocks on the post. A non-success status makes EnsureSuccessStatusCode
                    // throw, and the catch turns that into an empty uid.
                    var result =
                        hcWebsite.PostAsync(Settings.PaymentUidUrl, byteContent)
                            .Result;
                    result.EnsureSuccessStatusCode();

                    IEnumerable<string> headerValues;
                    // The uid comes back in a response header, not in the body. Only its first
                    // value is used, and a missing header yields an empty string.
                    if (result.Headers.TryGetValues("uid", out headerValues))
                    {
                        return headerValues.First();
                    }
                }
            }
            catch(Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "PaymentViewModel::GetPaymentInfoUrl", "UID Error" } });
            }

            return string.Empty;
        }

        public string GetPaymentInfoUrl()
        {
            try
            {
                ByteArrayContent paymentContent = GetContent();
                string resultUid = GetPaymentUid(paymentContent);
                // An empty uid from a failed request is still composed into the URL, which gives a
                // uId parameter with no value.
                return ComposePaymentInfoUrl(resultUid);
            }
            catch(Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "PaymentViewModel::GetPaymentInfoUrl", "Error" } });
            }
            return string.Empty;
        }

        /// <summary>
        /// For example, uid abc, retailer code X, vendor V and order 42 give the hosted URL
        /// followed by ?uId=abc&amp;retailerCode=X&amp;paymentVendor=V&amp;orderId=42.
        /// </summary>
        private string ComposePaymentInfoUrl(string resultUid) =>
            Settings.PaymentJalvibexHostedUrl + "?uId=" + resultUid + "&retailerCode=" + _retailerCode +
            "&paymentVendor=" + _paymentVendor + "&orderId=" + _orderId;

        private static ByteArrayContent GetPaymentData(Dictionary<string, string> paymentData)
        {
            var jsonPaymentData = JsonConvert.SerializeObject(paymentData);

            var byteContent = Encoding.UTF8.GetBytes(jsonPaymentData);
            var byteArrayContent = new ByteArrayContent(byteContent);

            byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return byteArrayContent;
        }

        private static string GetPaymentVendorCultureCode()
        {
            // Only French and Spanish get regional codes (fr becomes fr_CA, es becomes es_MX); any
            // other language, such as de, falls back to en.
            var language = App.TenantContext.Culture.TwoLetterISOLanguageName.ToLowerInvariant();
            switch (language)
            {
                case "fr":
                    return "fr_CA";
                case "es":
                    return "es_MX";
            }
            return "en";
        }

        public bool ProcessCompletedUrl(string url, out string uId)
        {
            // Cleared first, so every false return leaves uId empty.
            uId = string.Empty;
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    // get action query parameter
                    Uri baseUri = new Uri(url);
                    // A url that is not absolute makes the Uri constructor throw; the catch logs
                    // it and reports false.
                    string queryString = baseUri.Query;

                    string action = HttpUtility.ParseQueryString(queryString).Get(PAYMENT_ACTION_KEY);
                    string errorMsg = HttpUtility.ParseQueryString(queryString).Get(PAYMENT_ERROR_KEY);
                    string message = HttpUtility.ParseQueryString(queryString).Get(PAYMENT_MESSAGE_KEY);

                    if (!string.IsNullOrWhiteSpace(action))
                    {
                        // A cancel action ends the check with false without logging, unlike the
                        // error paths below.
                        if (action.Equals("cancel", StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(errorMsg))
                    {
                        // Only an error parameter whose value is itself "error" counts. The thrown
                        // message carries the message parameter and is logged by the catch.
                        if (errorMsg.Equals(PAYMENT_ERROR_KEY, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new Exception("Payment: error occurred " + message);
                        }
                    }

                    // success url should have values for code, message and uid.
                    string code = HttpUtility.ParseQueryString(queryString).Get(PAYMENT_CODE_KEY);
                    string uid = HttpUtility.ParseQueryString(queryString).Get(PAYMENT_UID_KEY);

                    // A success redirect must carry code, message and uid; if any one is blank,
                    // the payment is treated as failed.
                    if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(message) ||
                        string.IsNullOrWhiteSpace(uid))
                    {
                        throw new Exception("Invalid parameters for payment");
                    }

                    // Only the exact code "000" counts as success; any other code is logged and
                    // returns false.
                    if (code != "000")
                    {
                        throw new Exception("Payment: response code unsuccessful: " + code);
                    }

                    uId = uid;
                }
                catch (Exception ex)
                {
                    _telemetryService.TrackError(ex, new Dictionary<string, string> { { "PaymentViewModel::ProcessCompletedUrl", "Error" } });
                    return false;
                }
                return true;
            }
            // A null or blank url returns false without logging.
            return false;
        }
    }
}
