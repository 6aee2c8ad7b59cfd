/*
 * Named notification tag values, each able to report a category taken from the start of its text.
 */
namespace DraveRa.Core
{
    using System;
    using System.Globalization;

    public sealed class NotificationTag : BaseValueOnly
    {
        #region Constructors
        NotificationTag(string value) : base(value)
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Takes the first segment before any space, dash or underscore and uppercases it
        /// invariantly: "incident_update" gives "INCIDENT", and "story_new" gives "STORY".
        /// </summary>
        public string Category => Value.Split(new string[] { CharacterSet.SPACE.Value, CharacterSet.DASH.Value, CharacterSet.UNDERSCORE.Value }, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper(CultureInfo.InvariantCulture);
        #endregion

        #region Static Fields
        public static readonly NotificationTag IncidentNew = new NotificationTag("incident_new");
        public static readonly NotificationTag IncidentUpdate = new NotificationTag("incident_update");
        public static readonly NotificationTag IncidentImpact = new NotificationTag("incident_impact");
        public static readonly NotificationTag StoryNew = new NotificationTag("story_new");
        #endregion
    }
}
