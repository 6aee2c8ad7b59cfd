namespace DraveRa.Core.Models
{
    /// <summary>
    /// The object for the data model of a notification delivery.
    /// </summary>
    public class NotificationDelivery
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public int TypeId { get; set; }

        /// <summary>
        /// Gets or sets the delivery.
        /// </summary>
        /// <value>The delivery.</value>
        public int DeliveryId { get; set; }

        /// <summary>
        /// Gets the delivery status.
        /// </summary>
        /// <value>The delivery status.</value>
        public MessageDelivery Delivery => (MessageDelivery) DeliveryId;

        /// <summary>
        /// Gets or sets the importance.
        /// </summary>
        /// <value>The importance.</value>
        public int ImportanceId { get; set; }

        /// <summary>
        /// Gets the message priority.
        /// </summary>
        /// <value>The message priority.</value>
        public MessageImportance Importance => (MessageImportance) ImportanceId;

        /// <summary>
        /// Gets or sets the frequency identifier.
        /// </summary>
        /// <value>The frequency identifier.</value>
        public int FrequencyId { get; set; }

        /// <summary>
        /// Gets the message frequency.
        /// </summary>
        /// <value>The message frequency.</value>
        public MessageFrequency Frequency => (MessageFrequency) FrequencyId;

        /// <summary>
        /// Gets or sets the object identifier.
        /// </summary>
        /// <value>The object identifier.</value>
        public string ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the notification identifier.
        /// </summary>
        /// <value>The notification identifier.</value>
        public string NotificationId { get; set; }

        /// <summary>
        /// Gets or sets from.
        /// </summary>
        /// <value>From.</value>
        public string SendFrom { get; set; }

        /// <summary>
        /// Gets or sets to.
        /// </summary>
        /// <value>To.</value>
        public string SendTo { get; set; }

        /// <summary>
        /// Gets or sets the replacements.
        /// </summary>
        /// <value>The replacements.</value>
        public string Replacements { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        public string Parameters { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>The body.</value>
        public string Body { get; set; }
    }
}
