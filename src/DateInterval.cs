/*
 * Turns free text into a date range with an exclusive end and records how precise the text was.
 * The constructor tries full-date, month-name, month-year and year formats in that order using the
 * current culture. The first match sets StartDate, EndDate and Value; unparsed input leaves both
 * dates null. Static properties build common ranges relative to today.
 */
namespace DraveRa.Core
{
    using System;
    using System.Globalization;

    public class DateInterval
    {
        #region Constructors
        public DateInterval(string value = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                StartDate = default;
                EndDate = default;
                Value = DatePart.Unknown;
            }
            else if (DateTime.TryParseExact(value, new string[] { "dd/MM/yyyy", "dd-MM-yyyy", "yyyyMMdd", "yyyy-MM-dd", "yyyy/MM/dd", "dd MM yyyy", "dd MMM yyyy", "dd MMMM yyyy", "MMM yyyy dd", "MMMM yyyy dd" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime parsedDate))
            {
                StartDate = parsedDate;
                // A full date covers one day: "2021-03-05" runs from 5 March to 6 March.
                EndDate = StartDate?.AddDays(1);
                Value = DatePart.YearMonthDay;
            }
            else if (DateTime.TryParseExact(value, new string[] { "MMM", "MMMM" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime prevMonthDate))
            {
                // A month name alone parses to day 1 of that month in the current year. If that
                // date lies after now, it moves back a year, so in March "Nov" means November of
                // the previous year.
                StartDate = prevMonthDate > DateTime.UtcNow ? prevMonthDate.AddYears(-1) : prevMonthDate;
                EndDate = StartDate?.AddMonths(1);
                Value = DatePart.YearMonth;
            }
            else if (DateTime.TryParseExact(value, new string[] { "MMyyyy", "yyyyMM", "MM-yyyy", "yyyy-MM", "MM/yyyy", "yyyy/MM", "MM yyyy", "MMM yyyy", "MMMM yyyy", "yyyy MM", "yyyy MMM", "yyyy MMMM" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDate))
            {
                StartDate = parsedDate;
                EndDate = StartDate?.AddMonths(1);
                Value = DatePart.YearMonth;
            }
            else if (DateTime.TryParseExact(value, new string[] { "yyyy" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime year))
            {
                StartDate = year;
                // A year covers the whole year: "2021" spans 1 Jan 2021 to 1 Jan 2022, a Span of
                // 365 days.
                EndDate = StartDate?.AddYears(1);
                Value = DatePart.Year;
            }
            else
            {
                StartDate = default;
                EndDate = default;
                Value = DatePart.Unknown;
            }
        }
        #endregion

        #region Properties
        public DatePart Value { get; private set; }

        public DateTime? StartDate { get; private set; }

        public DateTime? EndDate { get; private set; }

        public TimeSpan? Span => EndDate != null && StartDate != null ? EndDate.GetValueOrDefault() - StartDate.GetValueOrDefault() : default(TimeSpan?);

        /// <summary>
        /// True whenever StartDate has a value. This includes the preset ranges below, whose Value
        /// stays Unknown.
        /// </summary>
        public bool IsDefined => !StartDate.Equals(null);
        #endregion

        #region Intervals
        /// <summary>
        /// Formats now as the abbreviated month name and parses it back in the same culture, which
        /// yields the current month through the month-name branch.
        /// </summary>
        public static DateInterval ThisMonth => new DateInterval(DateTime.Now.ToString("MMM"));

        /// <summary>
        /// Each preset starts N days before today's midnight and ends at tomorrow's midnight, so
        /// today is included; LastWeek covers 8 calendar days. The presets bypass parsing, so their
        /// Value remains Unknown.
        /// </summary>
        public static DateInterval LastDay => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-1), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastWeek => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-7), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastTwoWeeks => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-14), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastMonth => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-30), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastTwoMonths => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-60), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastQuarter => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-90), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastHalfYear => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-180), EndDate = DateTime.Now.Date.AddDays(1) };

        public static DateInterval LastYear => new DateInterval { StartDate = DateTime.Now.Date.AddDays(-365), EndDate = DateTime.Now.Date.AddDays(1) };
        #endregion
    }
}
