namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// An object that knows whether it is valid.
    /// </summary>
    public interface IValidity
    {
        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        bool IsValid { get; }
    }
}
