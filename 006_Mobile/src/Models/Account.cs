/*
 * Holds a member's contact and address details as strings and formats them into a multi-line text
 * summary. The constructor sets every field to an empty string, so the summary never meets a null
 * field. The summary skips any blank field, joins city, state and zip onto one line, and can leave
 * out phone and email.
 */
using System;
using System.Text;
using Mobile.Localization.Resx;

namespace Mobile.Models
{
    public class Account
    {
        public string MembershipNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        public string Street { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string ShippingFirstName { get; set; }
        public string ShippingLastName { get; set; }

        public Account()
        {
            MembershipNumber = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            PhoneNumber = string.Empty;
            EmailAddress = string.Empty;
            Street = string.Empty;
            Street2 = string.Empty;
            City = string.Empty;
            State = string.Empty;
            ZipCode = string.Empty;
            ShippingFirstName = string.Empty;
            ShippingLastName = string.Empty;
        }

        /// <summary>
        /// Separators are added only when something is already on the line. For example, City
        /// "Austin", State blank and ZipCode "78701" give "Austin 78701", and State "TX" alone
        /// gives "TX". Passing true stops after the address lines.
        /// </summary>
        public string AccountInfoSummary(bool addressonly = false)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Street)) { sb.AppendLine(Street); }
            if (!string.IsNullOrWhiteSpace(Street2)) { sb.AppendLine(Street2); }

            string sCityStateZip = string.Empty;
            if (!string.IsNullOrWhiteSpace(City)) { sCityStateZip += City; }
            if (!string.IsNullOrWhiteSpace(State))
            {
                if (!string.IsNullOrWhiteSpace(sCityStateZip)) { sCityStateZip += ", "; }
                sCityStateZip += State;
            }

            if (!string.IsNullOrWhiteSpace(ZipCode))
            {
                if (!string.IsNullOrWhiteSpace(sCityStateZip)) { sCityStateZip += " "; }
                sCityStateZip += ZipCode;
            }

            if (!string.IsNullOrWhiteSpace(sCityStateZip)) { sb.AppendLine(sCityStateZip); }
            if (!addressonly)
            {
                if (!string.IsNullOrWhiteSpace(PhoneNumber)) sb.AppendLine(PhoneNumber);
                if (!string.IsNullOrWhiteSpace(EmailAddress)) sb.AppendLine(EmailAddress);
            }
            // Trim removes the newline left by the last AppendLine. If every field is blank, the
            // result is an empty string.
            return sb.ToString().Trim();
        }
    }
}
