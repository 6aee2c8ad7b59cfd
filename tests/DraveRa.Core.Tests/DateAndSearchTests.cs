/*
 * Checks how DateInterval reads a day, a month, a year or a month name into an interval, which
 * texts leave it undefined, and the presets counted from today. It also checks how SearchCriteria
 * cuts a date off either end of a search text and fills missing parts from defaults.
 */
using System;
using System.Globalization;
using DraveRa.Core;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class DateAndSearchTests
    {
        /// <summary>
        /// Invariant culture makes the day, month and month-name texts parse the same way on every
        /// machine.
        /// </summary>
        public DateAndSearchTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DateIntervals_FromText()
        {
            // A day-month-year text gives a one-day interval starting at that day.
            var day = new DateInterval("15/03/2024");
            Assert.Equal(DatePart.YearMonthDay, day.Value);
            Assert.Equal(new DateTime(2024, 3, 15), day.StartDate);
            Assert.Equal(TimeSpan.FromDays(1), day.Span);

            var month = new DateInterval("2024-02");
            Assert.Equal(DatePart.YearMonth, month.Value);
            // The span is the length of the month, here 29 days because the year is a leap year.
            Assert.Equal(TimeSpan.FromDays(29), month.Span);

            var year = new DateInterval("2024");
            Assert.Equal(DatePart.Year, year.Value);
            // EndDate is the start of the next year, not the last day of this one.
            Assert.Equal(new DateTime(2025, 1, 1), year.EndDate);
        }

        [Fact]
        public void DateIntervals_MonthNameIsTheLatestSuchMonthNotInTheFuture()
        {
            // The expected month is this year's March, or last year's if this one has not begun
            // yet.
            var march = new DateTime(DateTime.Now.Year, 3, 1);
            var expected = march > DateTime.UtcNow ? march.AddYears(-1) : march;

            var interval = new DateInterval("March");

            Assert.Equal(DatePart.YearMonth, interval.Value);
            Assert.Equal(expected, interval.StartDate);
            Assert.Equal(expected.AddMonths(1), interval.EndDate);
        }

        [Fact]
        public void DateIntervals_UnknownOrEmptyTextIsNotDefined()
        {
            // A word that is not a date, an impossible day and null all give an undefined interval
            // with no span.
            foreach (var text in new[] { "soon", "32/01/2024", null })
            {
                var interval = new DateInterval(text);
                Assert.False(interval.IsDefined);
                Assert.Equal(DatePart.Unknown, interval.Value);
                Assert.Null(interval.Span);
            }
        }

        [Fact]
        public void DateIntervals_Presets()
        {
            var today = DateTime.Now.Date;

            Assert.Equal(today.AddDays(-1), DateInterval.LastDay.StartDate);
            // LastWeek ends at the start of tomorrow, so today lies inside it; the spans asserted
            // here are one day longer than the named period: 15 for two weeks and 366 for a year.
            Assert.Equal(today.AddDays(1), DateInterval.LastWeek.EndDate);
            Assert.Equal(TimeSpan.FromDays(15), DateInterval.LastTwoWeeks.Span);
            Assert.Equal(today.AddDays(-30), DateInterval.LastMonth.StartDate);
            Assert.Equal(today.AddDays(-60), DateInterval.LastTwoMonths.StartDate);
            Assert.Equal(today.AddDays(-90), DateInterval.LastQuarter.StartDate);
            Assert.Equal(today.AddDays(-180), DateInterval.LastHalfYear.StartDate);
            Assert.Equal(TimeSpan.FromDays(366), DateInterval.LastYear.Span);
            Assert.Equal(new DateTime(today.Year, today.Month, 1), DateInterval.ThisMonth.StartDate);
        }

        [Fact]
        public void SearchCriteria_SplitsTextAndInterval()
        {
            // A year at the end, or a full date at the start, is cut off as the interval, and the
            // remaining words become the text.
            var trailing = new SearchCriteria("storm damage 2024");
            Assert.Equal("storm damage", trailing.Text);
            Assert.Equal(new DateTime(2024, 1, 1), trailing.Interval.StartDate);

            var leading = new SearchCriteria("15 March 2024 flood");
            Assert.Equal("flood", leading.Text);
            Assert.Equal(new DateTime(2024, 3, 15), leading.Interval.StartDate);
        }

        [Fact]
        public void SearchCriteria_DefaultsFillWhatIsMissing()
        {
            var lastWeek = DateInterval.LastWeek;

            // A missing date takes the default interval, the very instance given, and a missing
            // text takes the default text.
            var textOnly = new SearchCriteria("storm damage", lastWeek, "all");
            Assert.Equal("storm damage", textOnly.Text);
            Assert.Same(lastWeek, textOnly.Interval);

            var dateOnly = new SearchCriteria("2024", lastWeek, "all");
            Assert.Equal("all", dateOnly.Text);
            Assert.Equal(DatePart.Year, dateOnly.Interval.Value);

            // With no text and no defaults, Text stays null and the interval is undefined.
            var empty = new SearchCriteria(null);
            Assert.Null(empty.Text);
            Assert.False(empty.Interval.IsDefined);
        }
    }
}
