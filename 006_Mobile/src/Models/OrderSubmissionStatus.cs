namespace Mobile.Models
{
    /// <summary>
    /// The state of a placed order as the order services answer it.
    /// </summary>
    public enum OrderSubmissionStatus
    {
        NotProcessed = 0,
        Received = 1,
        Submitted = 2,
        Requested = 3,
        Cancelled = 4
    }
}
