/*
 * Names which parts of a date apply, with Unknown as the zero default.
 */
namespace DraveRa.Core
{
    public enum DatePart
    {
        Unknown = 0,

        YearMonthDay = 1,

        YearMonth = 2,

        Year = 3,
    }
}
