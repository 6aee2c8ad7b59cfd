namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Interface IValidationRule
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IValidationRule<in T>
    {
        /// <summary>
        /// Gets a value indicating whether this instance is changes only.
        /// </summary>
        /// <value><c>true</c> if [do check changed only]; otherwise, <c>false</c>.</value>
        bool DoCheckChangedOnly { get;}

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        string Message { get; }

        /// <summary>
        /// Checks the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if valid; otherwise, <c>false</c>.</returns>
        bool Check(T value);
    }
}
