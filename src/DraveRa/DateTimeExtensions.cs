/*
 * Formats a date as yyyyMMdd text, or returns null for an unset default date.
 */
namespace DraveRa
{
    public static class DateTimeExtensions
    {
        public static string ToNullableString(this System.DateTime self)
        {
            return !self.Equals(default) && !self.Equals(System.DateTime.MinValue) ? self.ToString("yyyyMMdd") : default;
        }
    }
}
