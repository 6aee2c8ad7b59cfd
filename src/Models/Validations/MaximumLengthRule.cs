/*
 * Limits a string to Length characters after trimming. Null or blank strings pass, so blank input
 * never fails this rule.
 */
namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Class MaximumLengthRule
    /// </summary>
    /// <seealso cref="DraveRa.Core.Models.Validations.IValidationRule{String}" />
    public class MaximumLengthRule : IValidationRule<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaximumLengthRule" /> class.
        /// </summary>
        public MaximumLengthRule()
        {
            // Change-only, so a value that is too long and was loaded by Prepare is not reported
            // until the entry is edited.
            DoCheckChangedOnly = true;
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public int Length { get; set; }

        /// <summary>
        /// Gets a value indicating whether [do check changed only].
        /// </summary>
        /// <value><c>true</c> if [do check changed only]; otherwise, <c>false</c>.</value>
        public bool DoCheckChangedOnly { get; private set; }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Checks the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if valid; otherwise, <c>false</c>.</returns>
        public bool Check(string value)
        {
            // Null, empty and whitespace-only input always passes.
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            // Leading and trailing spaces do not count: with Length 5, "  abcde " trims to 5 and
            // passes, while "abcdef" fails. With the default Length of 0, every non-blank value
            // fails.
            return value.Trim().Length <= Length;
        }
    }
}
