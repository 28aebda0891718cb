namespace Bradetec.Libraries.Common.Enumerations
{
    /// <summary>
    /// The numbers may be stored or sent outside this code, so keep each member's value fixed.
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// Zero is the default, so a status that was never set reads as Submitted.
        /// </summary>
        Submitted = 0,          //Awaiting review
        Unauthorized = 1,       //Review claims insufficient funds
        Authorized = 2,         //Review says we're good
        Ready = 3,              //Order has cleared prepflow and is ready for production
        Working = 4,            //Order has begun the production process
        Printed = 5,            //Order has been printed
        Manufactured = 6,       //Order has been manufactured into final format
        Verified = 7,           //Order has been verified
        Packed = 8,             //Tote is ready to collect them
        /// <summary>
        /// Rated has no comment, and its place between Packed and InTransit is the only hint to its
        /// meaning.
        /// </summary>
        Rated = 9,
        /// <summary>
        /// InTransit and Shipped carry the same note, so only the value tells them apart.
        /// </summary>
        InTransit = 10,         //Sent off to USPS, CPC, etc
        Shipped = 11,           //Sent off to USPS, CPC, etc
        Completed = 12,         //Order has been received
        Cancelled = 13,         //Order has been cancelled
        CustServ = 14,          //Customer Service handling order
        Error = 15,             //Something went missing
        /// <summary>
        /// Missing and Corrupt come right after Error and have no notes of their own.
        /// </summary>
        Missing = 16,
        Corrupt = 17,
        /// <summary>
        /// This value was added after Corrupt, so it does not follow the order of the workflow.
        /// </summary>
        PartialCompleted = 18   //Project completed store order
    }
}
