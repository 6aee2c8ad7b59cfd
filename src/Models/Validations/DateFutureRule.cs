/*
 * Accepts a date only if its calendar day is later than today's UTC day. A missing or default date
 * passes, so emptiness has to be checked by a separate rule such as RequiredRule.
 */
using System;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// CLass DateFutureRule
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <seealso cref="DraveRa.Core.Models.Validations.IValidationRule{T}" />
    public class DateFutureRule<T> : IValidationRule<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DateFutureRule{T}" /> class.
        /// </summary>
        public DateFutureRule()
        {
            // Change-only, so Validate counts its failures only after the entry has been edited
            // since Prepare.
            DoCheckChangedOnly = true;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is changes only.
        /// </summary>
        /// <value><c>true</c> if [do check changed only]; otherwise, <c>false</c>.</value>
        public bool DoCheckChangedOnly { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Checks the given value to determine if it has a date in the future.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>True if there is no date or the date is in the future; otherwise, false.</returns>
        public bool Check(T value)
        {
            // For any T other than DateTime or DateTime?, the cast gives null and the check
            // passes.
            var date = value as DateTime?;
            if (!date.HasValue || date.Value == default(DateTime))
            {
                return true;
            }

            // Compares whole days against the UTC date without converting the entry: an entry
            // dated today fails whatever its time, and tomorrow's date passes.
            return date.Value.Date > DateTime.UtcNow.Date;
        }
    }
}
