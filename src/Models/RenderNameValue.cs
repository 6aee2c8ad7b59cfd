/*
 * Holds one named report parameter whose identity is its name alone. Two instances with the same
 * Name but different Value compare equal, so a set or dictionary keeps only one of them. Values
 * splits Value on the PIPE character set member and drops empty pieces; null or whitespace-only
 * Value gives an empty array.
 */
using System;
using System.Collections.Generic;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// The object for the data model which can be either an out-of-the-box or user-defined parameter name and value
    /// pair.
    /// </summary>
    public class RenderNameValue : IEquatable<RenderNameValue>
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }

        /// <summary>
        /// Gets a list of split values using the pipe string tokens as separator.
        /// </summary>
        /// <value>The value.</value>
        public IEnumerable<string> Values => !string.IsNullOrWhiteSpace(Value)
            ? Value.Split(new[]{CharacterSet.PIPE.Value}, StringSplitOptions.RemoveEmptyEntries)
            : new string[0];

        /// <summary>
        /// Determines whether the current <see cref="RenderNameValue" /> is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(RenderNameValue other)
        {
            // A null argument is never equal.
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Compares only Name, using case-sensitive ordinal string equality, and ignores Value;
            // two null names count as equal.
            return Equals(Name, other.Name);
        }

        /// <summary>
        /// Determines whether the specified <see cref="RenderNameValue" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns><c>true</c> if the specified <see cref="RenderNameValue" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as RenderNameValue);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <value>The hash code.</value>
        public override int GetHashCode()
        {
            // Lowercases before hashing, so START_DATE and start_date get the same hash even
            // though Equals tells them apart; a null Name hashes to 0.
            return Name?.ToLower().GetHashCode() ?? 0;
        }
    }
}
