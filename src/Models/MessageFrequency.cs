namespace DraveRa.Core.Models
{
    /// <summary>
    /// The frequency of a message.
    /// </summary>
    public enum MessageFrequency
    {
        Immediate = 1,

        Daily = 2,

        Weekly = 3,
    }
}
