/*
 * Validates a caller-supplied key against the service provider keys.
 */
namespace DraveRa.Core.Services
{
    public class ServiceProviderRepository : IUserKeyRepository
    {
        public ServiceProviderRepository()
        {

        }

        public bool Validate(string userName, string keyValue)
        {
            // userName is looked up as a numeric provider type or, failing that, as a key; the
            // found key must then match keyValue exactly.
            return BaseKeyGroup.ValidateKey<ServiceProvider>(userName, keyValue);
        }
    }
}
