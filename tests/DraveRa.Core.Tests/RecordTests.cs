/*
 * Checks the flags that master-data records derive from their status texts and user names. It also
 * checks how messaging records are read from JSON with web defaults, where the created field holds
 * seconds since the Unix epoch.
 */
using System;
using System.Text.Json;
using DraveRa.Core.Models.MasterData;
using DraveRa.Core.Models.Messaging;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class RecordTests
    {
        [Fact]
        public void MasterDataRecords_StateAndOrigin()
        {
            // The entering account is written with a lower-case domain and still counts as the
            // application's, while the updating account does not.
            var contact = new Contact
            {
                Status = "ACTIVE",
                ValidationStatus = "Validation Succeeded",
                EnterUserName = @"exampledomain\mds_loader",
                LastChgUserName = @"EXAMPLEDOMAIN\ann",
            };

            Assert.True(contact.IsActive);
            Assert.False(contact.IsDeleted);
            Assert.True(contact.IsValid);
            Assert.True(contact.HasEnteredViaApp);
            Assert.False(contact.HasUpdatedViaApp);

            // A Deleted status and a failed validation turn the flags the other way.
            var deleted = new CompanyProperty { Status = "Deleted", ValidationStatus = "Validation Failed" };
            Assert.True(deleted.IsDeleted);
            Assert.False(deleted.IsActive);
            Assert.False(deleted.IsValid);
            // With no user name recorded, the record counts as the application's.
            Assert.True(deleted.HasEnteredViaApp);
        }

        [Fact]
        public void MessagingRecords_ReadFromJson()
        {
            // Web defaults match the camel-case JSON names to the properties without regard to
            // case.
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);

            var suppression = JsonSerializer.Deserialize<Suppression>(
                "{\"created\":1700000000,\"email\":\"ann@example.com\",\"reason\":\"bounced\",\"status\":\"5.1.1\",\"isHard\":true}", options);
            // CreatedAt lies created seconds after the Unix epoch and has Utc kind.
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), suppression.CreatedAt);
            Assert.Equal(DateTimeKind.Utc, suppression.CreatedAt.Kind);
            Assert.Equal("ann@example.com", suppression.Email);
            Assert.Equal("bounced", suppression.Reason);
            Assert.Equal("5.1.1", suppression.Status);
            // isHard in the JSON is not read into IsHard, and IsHard is not written under that
            // name either.
            Assert.Null(suppression.IsHard);
            Assert.DoesNotContain("IsHard", JsonSerializer.Serialize(new Suppression { IsHard = true }));

            var invalid = JsonSerializer.Deserialize<InvalidEmail>("{\"created\":0,\"email\":\"bob@\",\"reason\":\"syntax\"}", options);
            // Zero seconds gives the epoch itself, and 86400 gives one day after it.
            Assert.Equal(DateTime.UnixEpoch, invalid.CreatedAt);
            Assert.Equal("syntax", invalid.Reason);

            var spam = JsonSerializer.Deserialize<SpamReport>("{\"created\":86400,\"email\":\"cy@example.com\",\"ip\":\"192.0.2.7\"}", options);
            Assert.Equal(DateTime.UnixEpoch.AddDays(1), spam.CreatedAt);
            Assert.Equal("192.0.2.7", spam.IP);
        }
    }
}
