/*
 * Fails when the value equals default(T); strings also fail when empty or whitespace-only. It is
 * the only rule here that is not change-only, so Validate reports it from the first call after
 * Prepare.
 */
using System;
using System.Collections.Generic;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Class RequiredRule
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <seealso cref="DraveRa.Core.Models.Validations.IValidationRule{T}" />
    public class RequiredRule<T> : IValidationRule<T>
    where T : IEquatable<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredRule{T}" /> class.
        /// </summary>
        public RequiredRule()
        {
            // Not change-only, so Validate reports a failure even before the entry is edited.
            DoCheckChangedOnly = false;
        }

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
        public bool Check(T value)
        {
            if (typeof(T) == typeof(string))
            {
                // For strings this replaces the default check: null, empty and whitespace such as
                // "  " all fail.
                return !string.IsNullOrWhiteSpace(value as string);
            }

            // For int this rejects 0, and for bool it rejects false, so a zero or false entry can
            // never satisfy the rule.
            return !EqualityComparer<T>.Default.Equals(value, default(T));
        }
    }
}
