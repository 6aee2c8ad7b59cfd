/*
 * Stores a creation time as Unix seconds together with an e-mail address, and exposes that time as
 * a UTC DateTime computed on each read.
 */
using System;

namespace DraveRa.Core.Models.Messaging
{
    public class BaseObject
    {
        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        /// <value>The created.</value>
        public Int64 Created
        {
            get; set;
        }

        /// <summary>
        /// Gets the created at.
        /// </summary>
        /// <value>The created at.</value>
        public DateTime CreatedAt
        {
            // Created 0 gives the Unix epoch in UTC; values outside the range DateTimeOffset
            // supports throw.
            get { return DateTimeOffset.FromUnixTimeSeconds(Created).UtcDateTime; }
        }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get; set;
        }
    }
}
