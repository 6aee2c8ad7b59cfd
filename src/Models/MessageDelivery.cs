namespace DraveRa.Core.Models
{
    /// <summary>
    /// The delivery status of a message.
    /// </summary>
    public enum MessageDelivery
    {
        Pending = 0,

        Sent = 1,

        Failed = 2,
    }
}
