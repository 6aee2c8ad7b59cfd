/*
 * Checks a trimmed, non-blank string against Pattern without regard to letter case, and treats a
 * match that times out as a failure. Blank input passes, so the pattern applies only when
 * something was entered.
 */
using System.Text.RegularExpressions;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    ///     The regular expression validation rule checks a value against a regular expression..
    /// </summary>
    /// <seealso cref="IValidationRule{String}" />
    public class RegularExpressionRule : IValidationRule<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegularExpressionRule" /> class.
        /// </summary>
        public RegularExpressionRule()
        {
            // Change-only, so pattern failures appear only after the entry has been edited.
            DoCheckChangedOnly = true;
        }

        /// <summary>
        /// Gets or sets the pattern.
        /// </summary>
        /// <value>The pattern.</value>
        public string Pattern { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is changes only.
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
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            try
            {
                // IsMatch succeeds on a match anywhere in the string unless Pattern is anchored:
                // [0-9]+ accepts "ab12", while ^[0-9]+$ rejects it.
                return Regex.IsMatch(value.Trim(), Pattern, RegexOptions.IgnoreCase);
            }
            catch (RegexMatchTimeoutException)
            {
                // Only a match timeout is caught; an invalid or null Pattern lets its exception
                // reach the caller.
                return false;
            }
        }
    }
}
