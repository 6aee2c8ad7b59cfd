/*
 * Checks the lookups shared by the code-list groups: by number, by number written as text, and by
 * code in any case. It also checks what comes back for unknown input, and Exist against a value
 * and a code together. Further tests cover the provider key check, the comma-separated value
 * helpers, the character marks, notification categories and the three-state selection flag.
 */
using System;
using DraveRa.Core;
using DraveRa.Core.Models;
using DraveRa.Core.Models.MasterData;
using DraveRa.Core.Services;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class CodeListTests
    {
        [Fact]
        public void CodeLists_LookupAndExist()
        {
            // A plain number finds the member with that Value, and a code finds its member
            // whatever its case.
            Assert.Same(MeasurePeriod.Weekly, BaseCodeGroup.Lookup<MeasurePeriod>(2));
            Assert.Same(SurveyGroup.Assessment, BaseCodeGroup.Lookup<SurveyGroup>("100"));
            Assert.Same(RelationshipType.Supplier, BaseCodeGroup.Lookup<RelationshipType>("spl"));
            Assert.Same(NotificationService.Apns, BaseCodeGroup.Lookup<NotificationService>("APNS"));
            // Group2 is the member for the year before the current one, so the year is worked out
            // at run time.
            Assert.Same(MeasureTrends.Yearly.Group2, BaseCodeGroup.Lookup<MeasureTrends.Yearly>(DateTime.UtcNow.Year - 1));
            // Exist needs the value text and the code to name the same member, and the code must
            // match exactly, so "review" fails further down.
            Assert.True(BaseCodeGroup.Exist<ApprovalStatus>("2", "Review"));
            // A group built from a code has the same Value in every run.
            Assert.Same(Colour.Red, BaseCodeGroup.Lookup<Colour>(112785));
        }

        private sealed class Colour : BaseCodeGroup
        {
            private Colour(string code) : base(code, code) { }

            public static readonly Colour Red = new Colour("red");
        }

        [Fact]
        public void CodeLists_NumberTextIsTriedBeforeCode()
        {
            // "1" is the code of Yes, but as a number it names No.
            Assert.Same(YesNo.No, BaseCodeGroup.Lookup<YesNo>("1"));
        }

        [Fact]
        public void CodeLists_UnknownGivesDefault_AndExistChecksCodeExactly()
        {
            // A lookup that finds nothing gives null, or the default passed in, for text and
            // numbers alike.
            Assert.Null(BaseCodeGroup.Lookup<Entity>("Supplier"));
            Assert.Same(Status.Active, BaseCodeGroup.Lookup("Unknown", Status.Active));
            Assert.Same(ValidationStatus.Validating, BaseCodeGroup.Lookup(99L, ValidationStatus.Validating));
            Assert.False(BaseCodeGroup.Exist<ApprovalStatus>("2", "review"));
            Assert.False(BaseCodeGroup.Exist<PropertyType>("99", "Name"));
        }

        [Fact]
        public void ServiceProviderKeys_Validate()
        {
            IUserKeyRepository repository = new ServiceProviderRepository();
            // AzureStorage's enum number, written as text, stands in the user-name place the
            // repository checks.
            var number = ((int)ServiceProviderType.AzureStorage).ToString();

            // A key passes only when it is the code of the provider with that number; another
            // provider's code, an unknown number or an empty key fails.
            Assert.True(repository.Validate(number, ServiceProvider.AzureStorage.Code));
            Assert.False(repository.Validate(number, ServiceProvider.AzureNotificationHub.Code));
            Assert.False(repository.Validate("99", ServiceProvider.AzureStorage.Code));
            Assert.False(repository.Validate(number, string.Empty));
        }

        [Fact]
        public void ValueListsAndCharacterMarks()
        {
            // Empty pieces between commas are dropped, and blank text gives no values.
            Assert.Equal(new[] { "a", "b" }, BaseValueOnly.ToValues("a,,b"));
            Assert.Empty(BaseValueOnly.ToValues(" "));
            Assert.Equal("a,b", BaseValueOnly.ToList(new[] { "a", "b" }));
            Assert.Equal(string.Empty, BaseValueOnly.ToList(null));

            // Prefix and Wrap give an empty string for null text, but Wrap with false still
            // returns the mark once.
            Assert.Equal("-x", CharacterSet.Prefix(CharacterSet.DASH, "x"));
            Assert.Equal(string.Empty, CharacterSet.Prefix(CharacterSet.DASH, null));
            Assert.Equal("'x'", CharacterSet.Wrap(CharacterSet.QUOTE, "x"));
            Assert.Equal(string.Empty, CharacterSet.Wrap(CharacterSet.QUOTE, null));
            Assert.Equal("'", CharacterSet.Wrap(CharacterSet.QUOTE, null, false));
            // Each of %, _, [ and the backtick gets a backtick before it, while ] is left as it
            // is.
            Assert.Equal("50`%`_`[a]``", CharacterSet.SqlLikeEscape("50%_[a]`"));
        }

        [Fact]
        public void NotificationCategories()
        {
            // Both crisis pushes share one category and the news push has another, while the alert
            // has none.
            Assert.Equal("INCIDENT", NotificationType.Insight.CrisisPush.ToCategory());
            Assert.Equal("INCIDENT", NotificationType.Insight.CrisisImpactPush.ToCategory());
            Assert.Equal("STORY", NotificationType.Insight.NewsPush.ToCategory());
            Assert.Equal(string.Empty, NotificationType.Insight.NewsAlert.ToCategory());
            Assert.Equal("STORY", NotificationTag.StoryNew.Category);
        }

        [Fact]
        public void SelectedMode_ToBoolean()
        {
            Assert.True(SelectedMode.Selected.ToBoolean());
            Assert.False(SelectedMode.NotSelected.ToBoolean());
            Assert.Null(SelectedMode.NotSet.ToBoolean());
        }
    }
}
