namespace DraveRa.Core.Models
{
    /// <summary>
    /// The delivery status of a message.
    /// </summary>
    public enum MessageDelivery
    {
        /// <summary>
        /// The message waits to be sent.
        /// </summary>
        Pending = 0,

        /// <summary>
        /// The message was sent.
        /// </summary>
        Sent = 1,

        /// <summary>
        /// The message could not be sent.
        /// </summary>
        Failed = 2,
    }
}
