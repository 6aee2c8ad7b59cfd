/*
 * Kinds of service provider; each number, written as text, is the user name
 * ServiceProviderRepository checks keys for.
 */
namespace DraveRa.Core
{
    public enum ServiceProviderType
    {
        SendGridEvent = 1,

        SendGridSuppression = 2,

        AzureActiveDirectory = 3,

        AzureApiManagement = 4,

        AzureStorage = 5,

        AzureNotificationHub = 6,

        MicrosoftMasterData = 7,

        MicrosoftReporting = 8,
    }
}
