using System.Collections.Generic;
using System.Linq;

namespace DraveRa.Core
{
    public static partial class Utility
    {
        /// <summary>
        /// Supplies metric objects and methods.
        /// </summary>
        public static class Metrics
        {
            /// <summary>
            /// Determines whether a rank between 1 and 99.
            /// </summary>
            /// <param name="rank">The rank.</param>
            /// <returns><c>true</c> if the rank is defined, <c>false</c> otherwise.</returns>
            public static bool IsRankDefined(long? rank)
            {
                return rank.HasValue && rank >= 1 && rank < 99;
            }

            /// <summary>
            /// Gets the rank color.
            /// </summary>
            /// <param name="rank">The rank.</param>
            /// <param name="palette">The palette.</param>
            /// <returns>The rank color.</returns>
            public static string GetRankColor(long? rank, IEnumerable<string> palette)
            {
                if (palette == null || !palette.Any())
                {
                    return string.Empty;
                }

                if (!IsRankDefined(rank))
                {
                    return string.Empty;
                }

                return palette.ElementAt((int)rank.Value - 1);
            }

            /// <summary>
            /// Gets the unit label.
            /// </summary>
            /// <param name="unit">The unit.</param>
            /// <returns>The unit label.</returns>
            public static string GetUnitLabel(long? unit)
            {
                return (ScoreUnit)(unit ?? 0) switch
                {
                    ScoreUnit.Percentile => string.Empty,
                    ScoreUnit.Percent => "%",
                    ScoreUnit.Logarithmic => "%",
                    _ => string.Empty
                };
            }
        }
    }
}
