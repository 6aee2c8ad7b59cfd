namespace DraveRa.Core.Services
{
    /// <summary>
    /// A repository that validates the key given for a user.
    /// </summary>
    public interface IUserKeyRepository
    {
        /// <summary>
        /// Validates the key value of the user.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="keyValue">The key value.</param>
        /// <returns><c>true</c> if the key belongs to the user; otherwise, <c>false</c>.</returns>
        bool Validate(string userName, string keyValue);
    }
}
