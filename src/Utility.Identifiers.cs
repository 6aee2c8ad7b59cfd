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
            public static int DayKey => DateTime.Now.Hour * 10000000 + DateTime.Now.Minute * 100000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond;

            #endregion Properties
        }
    }
}
