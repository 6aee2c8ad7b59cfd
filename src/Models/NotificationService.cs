namespace DraveRa.Core.Models
{
    /// <summary>
    /// Class NotificationService.
    /// </summary>
    /// <seealso cref="DraveRa.Core.BaseCodeGroup" />
    public sealed class NotificationService : BaseCodeGroup
    {
        #region Static Fields

        /// <summary>
        /// The wns
        /// </summary>
        public static readonly NotificationService Wns = new NotificationService(1, "Wns", "WNS Installation Platform");
        /// <summary>
        /// The apns
        /// </summary>
        public static readonly NotificationService Apns = new NotificationService(2, "Apns", "APNS Installation Platform");
        /// <summary>
        /// The mpns
        /// </summary>
        public static readonly NotificationService Mpns = new NotificationService(3, "Mpns", "MPNS Installation Platform");
        /// <summary>
        /// The gcm
        /// </summary>
        public static readonly NotificationService Gcm = new NotificationService(4, "Gcm", "GCM Installation Platform");
        /// <summary>
        /// The adm
        /// </summary>
        public static readonly NotificationService Adm = new NotificationService(5, "Adm", "ADM Installation Platform");

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationService" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="code">The code.</param>
        /// <param name="label">The label.</param>
        private NotificationService(int value, string code, string label) 
            : base(value, code, label)
        {
        }

        #endregion
    }
}
