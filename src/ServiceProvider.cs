/*
 * Registers external service providers as key groups. Each entry's Value is its
 * ServiceProviderType number and its Code is a key generated from the type's name. Keys are
 * computed once, when the class initializes, from the environment variables read at that moment.
 */
namespace DraveRa.Core
{
    public sealed class ServiceProvider : BaseKeyGroup
    {
        /// <summary>
        /// ToString("G") gives the enum member name, which is the label hashed into the key.
        /// </summary>
        private ServiceProvider(ServiceProviderType type) : base((int)type, type.ToString("G"))
        {
            Type = type;
        }

        public ServiceProviderType Type { get; private set; }

        public static readonly ServiceProvider SendGridEvent = new ServiceProvider(ServiceProviderType.SendGridEvent);
        public static readonly ServiceProvider SendGridSuppression = new ServiceProvider(ServiceProviderType.SendGridSuppression);
        public static readonly ServiceProvider AzureActiveDirectory = new ServiceProvider(ServiceProviderType.AzureActiveDirectory);
        public static readonly ServiceProvider AzureApiManagement = new ServiceProvider(ServiceProviderType.AzureApiManagement);
        public static readonly ServiceProvider AzureStorage = new ServiceProvider(ServiceProviderType.AzureStorage);
        public static readonly ServiceProvider AzureNotificationHub = new ServiceProvider(ServiceProviderType.AzureNotificationHub);
        public static readonly ServiceProvider MicrosoftMasterData = new ServiceProvider(ServiceProviderType.MicrosoftMasterData);
        public static readonly ServiceProvider MicrosoftReporting = new ServiceProvider(ServiceProviderType.MicrosoftReporting);
    }
}
