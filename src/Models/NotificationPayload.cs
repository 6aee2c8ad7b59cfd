namespace DraveRa.Core.Models
{
    /// <summary>
    /// Class NotificationPayload.
    /// </summary>
    /// <seealso cref="DraveRa.Core.BaseValueOnly" />
    public sealed class NotificationPayload : BaseValueOnly
    {
        /// <summary>
        /// The apns payload
        /// </summary>
        private const string APNS_PAYLOAD = @"{""aps"":{""category"":""$(category)"",""alert"":{""title"":""$(title)"",""body"":""$(body)""},""badge"":""#(badge)"",""sound"":""default""},""objectId"":""$(objectId)""}";

        /// <summary>
        /// The fcm payload
        /// </summary>
        private const string FCM_PAYLOAD = @"{""collapse_key"":""$(objectId)"",""priority"":""normal"",""ttl"":""86400"",""data"":{""category"":""$(category)"",""objectId"":""$(objectId)""},""notification"":{""title"":""$(title)"",""body"":""$(body)"",""sound"":""default""}}";

        /// <summary>
        /// The WNS payload
        /// </summary>
        private const string WNS_PAYLOAD = @"<?xml version=""1.0"" encoding=""utf-8"" ?><toast scenario=""reminder"" launch=""category=$(category)&objectId=$(objectId)""><visual lang=""en-US""><binding template=""ToastGeneric""><text hint-maxLines=""1"">$(title)</text><text hint-maxLines=""2"">$(body)</text></binding></visual></toast>";

        #region Static Fields

        /// <summary>
        /// The apns payload
        /// </summary>
        public static readonly NotificationPayload ApnsPayload = new NotificationPayload(APNS_PAYLOAD);

        /// <summary>
        /// The fcm payload
        /// </summary>
        public static readonly NotificationPayload FcmPayload = new NotificationPayload(FCM_PAYLOAD);

        /// <summary>
        /// The WNS payload
        /// </summary>
        public static readonly NotificationPayload WnsPayload = new NotificationPayload(WNS_PAYLOAD);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationPayload" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        private NotificationPayload(string value) : base(value)
        {
        }

        #endregion
    }
}
