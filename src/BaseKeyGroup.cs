/*
 * Enumeration entries whose Code is a key hashed from the label, a prefix read from an environment
 * variable and the current environment name, so the same label yields different keys in different
 * environments.
 */
namespace DraveRa.Core
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public class BaseKeyGroup : BaseCodeGroup
    {
        #region Fields
        private static readonly string keyPrefix = Environment.GetEnvironmentVariable("DRAVERA_KEY_PREFIX") ?? "YOUR_KEY_PREFIX";
        #endregion

        #region Constructors
        public BaseKeyGroup(int value, string label) : base(value, GenerateKey(label), label)
        {

        }
        #endregion

        #region Methods
        public static bool ValidateKey<T>(string value, string code) where T : BaseKeyGroup
        {
            // The entry is found by numeric value or, failing that, by its key; its key is then
            // compared with the supplied one.
            var item = Lookup<T>(value);

            return item != null && FixedTimeEquals(item.Code, code);
        }

        private static bool FixedTimeEquals(string expected, string actual)
        {
            if (expected == null || actual == null)
            {
                return false;
            }

            // Seeding diff with the XOR of the lengths makes any length difference fail; the loop
            // then folds in every character of the expected key, padding a shorter actual with 0.
            // "ab" against "abc" gives 2^3=1, so false.
            int diff = expected.Length ^ actual.Length;

            for (int i = 0; i < expected.Length; i++)
            {
                diff |= expected[i] ^ (i < actual.Length ? actual[i] : 0);
            }

            return diff == 0;
        }

        protected static string GenerateKey(string value, string variable = null)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Hashes prefix + environment name + value, Base64-encodes the digest and removes
                // "/"; a null environment name adds nothing to the concatenation.
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(keyPrefix + (variable ?? GetVariable()) + value))).Replace("/", "");
            }
        }

        static string GetVariable()
        {
            return Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT") ?? Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
        }
        #endregion
    }
}
