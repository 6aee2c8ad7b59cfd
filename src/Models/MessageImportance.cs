namespace DraveRa.Core.Models
{
    /// <summary>
    /// The priority of a message.
    /// </summary>
    public enum MessageImportance
    {
        Low = 0,

        Normal = 1,

        High = 2,
    }
}
