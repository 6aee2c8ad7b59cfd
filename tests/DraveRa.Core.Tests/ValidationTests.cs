/*
 * Tests validatable fields, their rules, and the list and range variants. The expected order is to
 * add rules, then call Prepare with the initial entry and a display name, then call Validate with
 * a format whose {0} receives that name. Validate fills Errors in rule order. The length and
 * pattern rules only report once Entry has been changed after Prepare, and DateFutureRule behaves
 * the same way. ValidatableRange widens its bounds to take in entries that fall outside them.
 */
using System;
using DraveRa.Core.Models.Validations;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Errors come out in the order these rules are added, as the short-then-pattern messages
        /// below show.
        /// </summary>
        private static ValidatableObject<string> NameField()
        {
            var field = new ValidatableObject<string>();
            field.Rules.Add(new RequiredRule<string> { Message = "is required." });
            field.Rules.Add(new MinimumLengthRule { Length = 3, Message = "is too short." });
            field.Rules.Add(new MaximumLengthRule { Length = 5, Message = "is too long." });
            field.Rules.Add(new RegularExpressionRule { Pattern = "^[a-z]+$", Message = "has other characters." });
            return field;
        }

        [Fact]
        public void FieldValidation_PrepareAndValidate()
        {
            var field = NameField();
            field.Prepare(" ", "Name");

            // Only the required message appears, because the whitespace entry has not been edited
            // since Prepare.
            Assert.False(field.Validate("The {0}"));
            Assert.Equal(new[] { "The Name is required." }, field.Errors);

            // Setting Entry counts as an edit, so all four rules run, and the test expects " Bob "
            // to pass them.
            field.Entry = " Bob ";
            Assert.True(field.Validate("The {0}"));
            Assert.Empty(field.Errors);
        }

        [Fact]
        public void FieldValidation_ChangeOnlyRulesReportOnlyAfterAnEdit()
        {
            var field = NameField();
            field.Prepare("x1", "Name");
            // "x1" passes even though it is too short and contains a digit, because it came in
            // through Prepare.
            Assert.True(field.Validate("{0}"));

            field.Entry = "x2";
            Assert.False(field.Validate("{0}"));
            // "x2" is 2 characters, below 3, and has a digit, so two messages appear while the
            // required rule passes.
            Assert.Equal(new[] { "Name is too short.", "Name has other characters." }, field.Errors);

            field.Entry = "abcdef";
            Assert.False(field.Validate("{0}"));
            // "abcdef" is 6 characters, over 5, but only letters, so only the length message
            // remains.
            Assert.Equal(new[] { "Name is too long." }, field.Errors);

            // Prepare starts over: the loaded entry is not an edit.
            field.Prepare("abcdef", "Name");
            Assert.True(field.Validate("{0}"));
        }

        [Fact]
        public void FieldValidation_DateMustBeInTheFutureAfterAnEdit()
        {
            var date = new ValidatableObject<DateTime>();
            date.Rules.Add(new DateFutureRule<DateTime> { Message = "must be in the future." });
            date.Prepare(DateTime.UtcNow.Date, "Due");
            // Today's date passes on load, but yesterday fails once set as an edit.
            Assert.True(date.Validate("{0}"));

            date.Entry = DateTime.UtcNow.Date.AddDays(-1);
            Assert.False(date.Validate("{0}"));
            Assert.Equal(new[] { "Due must be in the future." }, date.Errors);

            date.Entry = DateTime.UtcNow.Date.AddDays(1);
            Assert.True(date.Validate("{0}"));
        }

        [Fact]
        public void FieldValidation_SkippedOrUnpreparedFieldRunsNoRules()
        {
            var unprepared = NameField();
            // An unprepared field returns false with an empty Errors, so false doesn't always come
            // with messages.
            Assert.False(unprepared.Validate("{0}"));
            Assert.Empty(unprepared.Errors);

            var skipped = NameField();
            // A skipped field passes even with a null entry.
            skipped.Prepare(null, "Name", isSkipped: true);
            Assert.True(skipped.Validate("{0}"));
            Assert.Empty(skipped.Errors);
        }

        [Fact]
        public void ListAndRangeFields()
        {
            var list = new ValidatableList<string, string>();
            list.List.Add("a");
            Assert.True(list.IsListPopulated);
            list.List.Clear();
            Assert.False(list.IsListPopulated);

            // While Entry holds its default of 0, FormatEntry shows FormatEmpty.
            var range = new ValidatableRange<int> { MinimumEntry = 10, MaximumEntry = 20, FormatDefault = "{0:N0}", FormatEmpty = "-" };
            Assert.Equal("-", range.FormatEntry);

            // Preparing with 5, below the minimum of 10, lowers MinimumEntry to 5.
            range.Prepare(5);
            Assert.Equal(5, range.MinimumEntry);
            Assert.Equal("{0:N0}", range.FormatEntry);

            range.Entry = 25;
            Assert.Equal(25, range.MaximumEntry);

            // Asking for a minimum of 30 leaves 25, the value both the entry and the maximum hold
            // at this point.
            range.MinimumEntry = 30;
            Assert.Equal(25, range.MinimumEntry);

            range.Entry = 0;
            Assert.Equal("-", range.FormatEntry);
        }

        [Fact]
        public void ListAndRangeFields_DefaultBoundNeverMoves()
        {
            var range = new ValidatableRange<int> { MaximumEntry = 20 };

            range.Entry = -3;

            // Unlike the minimum set earlier, a minimum left at its default of 0 is not lowered to
            // -3.
            Assert.Equal(0, range.MinimumEntry);
            Assert.Equal(20, range.MaximumEntry);
        }
    }
}
