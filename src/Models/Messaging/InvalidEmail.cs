/*
 * Adds a reason to the creation time and e-mail address from BaseObject.
 */
namespace DraveRa.Core.Models.Messaging
{
    public class InvalidEmail : BaseObject
    {
        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>The reason.</value>
        public string Reason {
            get; set;
        }
    }
}
