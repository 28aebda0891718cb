namespace Mobile.Models
{
    /// <summary>
    /// The state of one item of a placed order; the values are those of OrderSubmissionStatus.
    /// </summary>
    public enum ItemStatus
    {
        NotProcessed = 0,
        Received = 1,
        Submitted = 2,
        Requested = 3,
        Cancelled = 4
    }
}
