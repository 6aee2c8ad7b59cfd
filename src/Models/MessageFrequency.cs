namespace DraveRa.Core.Models
{
    /// <summary>
    /// The frequency of a message.
    /// </summary>
    public enum MessageFrequency
    {
        /// <summary>
        /// Sent at once.
        /// </summary>
        Immediate = 1,

        /// <summary>
        /// Sent once a day.
        /// </summary>
        Daily = 2,

        /// <summary>
        /// Sent once a week.
        /// </summary>
        Weekly = 3,
    }
}
