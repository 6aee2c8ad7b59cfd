/*
 * Requires a non-blank string to have at least Length characters after trimming. Blank input
 * passes, so a minimum length alone does not make a field required.
 */
namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Validation rule for checking a minimum length against a given type.
    /// </summary>
    /// <seealso cref="IValidationRule{String}" />
    public class MinimumLengthRule : IValidationRule<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MinimumLengthRule" /> class.
        /// </summary>
        public MinimumLengthRule()
        {
            // Change-only, so a short value set by Prepare is not reported until the entry is
            // edited.
            DoCheckChangedOnly = true;
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public int Length { get; set; }

        /// <summary>
        /// Gets a value indicating whether check changes only.
        /// </summary>
        /// <value><c>true</c> to check changes only; otherwise, <c>false</c>.</value>
        public bool DoCheckChangedOnly { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Checks the specified value as valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if valid; otherwise, <c>false</c>.</returns>
        public bool Check(string value)
        {
            // Null, empty and whitespace-only values pass whatever Length is.
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            // With Length 3, " ab " trims to 2 characters and fails, while "abc" passes; the
            // default Length of 0 accepts any non-blank value.
            return value.Trim().Length >= Length;
        }
    }
}
