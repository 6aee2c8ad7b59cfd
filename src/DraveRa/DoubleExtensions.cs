/*
 * Clamp limits a value to [min, max]: 5.0.Clamp(0, 3) is 3, and -1.0.Clamp(0, 3) is 0.
 */
namespace DraveRa
{
    using System;

    public static class DoubleExtensions
    {
        public static double Clamp(this double self, double min, double max)
        {
            return Math.Min(max, Math.Max(self, min));
        }
    }
}
