namespace DraveRa.Core.Models
{
    /// <summary>
    /// The priority of a message.
    /// </summary>
    public enum MessageImportance
    {
        /// <summary>
        /// The low priority.
        /// </summary>
        Low = 0,

        /// <summary>
        /// The normal priority.
        /// </summary>
        Normal = 1,

        /// <summary>
        /// The high priority.
        /// </summary>
        High = 2,
    }
}
