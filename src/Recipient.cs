/*
 * Parses and formats email recipients written as "Name <address>".
 */
namespace DraveRa.Core
{
    using System;

    /// <summary>
    /// Email recipient
    /// </summary>
    public class Recipient
    {
        public Recipient(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return;
            }

            var addressName = address.Split(new string[] { CharacterSet.ANGLE_BRACKET_OPEN.Value, CharacterSet.ANGLE_BRACKET_CLOSE.Value }, StringSplitOptions.RemoveEmptyEntries);

            if (addressName.Length < 1)
            {
                return;
            }

            Address = addressName[0].Trim();

            if (addressName.Length > 1)
            {
                Name = addressName[0].Trim();
                Address = addressName[1].Trim();
            }
        }

        public Recipient(string address, string name) : this(address)
        {
            // An explicit name replaces any name parsed from address.
            Name = name;
        }

        /// <summary>
        /// Gets the recipient personal name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the recipient email address.
        /// </summary>
        /// <value>The address.</value>
        public string Address { get; private set; }

        public override string ToString()
        {
            // Rebuilds "Name <address>", or just the address when there is no name. Returns null
            // when the address is blank.
            return !string.IsNullOrWhiteSpace(Address) ? (!string.IsNullOrWhiteSpace(Name) ? $"{Name} {CharacterSet.ANGLE_BRACKET_OPEN.Value}{Address}{CharacterSet.ANGLE_BRACKET_CLOSE.Value}" : Address) : default;
        }
    }
}
