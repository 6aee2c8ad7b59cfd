/*
 * Checks identifier strings against sentinel values and derives an integer key from the local time
 * of day.
 */
using System;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Handy class for working with identifiers.
        /// </summary>
        public static class Identifiers
        {
            public static bool IsValid(string value)
            {
                // Rejects blank text, the string form of Guid.Empty, exactly "-1", and Unknown in
                // any letter case.
                return !string.IsNullOrWhiteSpace(value) &&
                    !value.Equals(Guid.Empty.ToString(), StringComparison.Ordinal) &&
                    !value.Equals(INVALID_VALUE.ToString(), StringComparison.Ordinal) &&
                    !value.Equals(UNKNONW_VALUE, StringComparison.OrdinalIgnoreCase);
            }

            #region Fields

            public const int INVALID_VALUE = -1;

            public const string UNKNONW_VALUE = "Unknown";

            #endregion Fields

            #region Properties

            /// <summary>
            /// Gets a unique time based integer.
            /// </summary>
            public static int DayKey
            {
                get
                {
                    var now = DateTime.Now;
                    // At 13:05:07.250 this gives 130000000 + 500000 + 7000 + 250 = 130507250. The
                    // largest value, 235959999 at 23:59:59.999, fits in an int. Keys repeat every
                    // day and within one millisecond.
                    return now.Hour * 10000000 + now.Minute * 100000 + now.Second * 1000 + now.Millisecond;
                }
            }

            #endregion Properties
        }
    }
}
