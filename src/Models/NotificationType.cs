/*
 * Holds the two enumerations of notification types and an extension method that maps an insight
 * type to a push category. Insight numbers its members without gaps from Unknown = -1 up to 17.
 * Survey groups its members in bands with gaps: 0 to 2, 100 to 102, 200 to 202, then 500, 999,
 * 1000 and 1001. Both use -1 for Unknown, and UserWelcome exists in both with different numbers (0
 * in Insight, 999 in Survey), so a number taken from one enum means something else when cast to
 * the other. Because ToCategory extends the nested enum, it is called as
 * NotificationType.Insight.CrisisPush.ToCategory().
 */
namespace DraveRa.Core.Models
{
    /// <summary>
    ///     The notification type static class; contains enumerations to indicate the notification types for sending.
    /// </summary>
    public static class NotificationType
    {
        /// <summary>
        ///     To the category.
        /// </summary>
        public static string ToCategory(this Insight type)
        {
            // Only the three push members have a category. Every other member, including Unknown
            // and any integer outside the enum that is cast to Insight, falls through to the
            // default case.
            switch (type)
            {
                // CrisisPush (11) takes its category from the IncidentNew tag.
                case Insight.CrisisPush:
                    {
                        return NotificationTag.IncidentNew.Category;
                    }
                // CrisisImpactPush (12) takes its category from the IncidentImpact tag.
                case Insight.CrisisImpactPush:
                    {
                        return NotificationTag.IncidentImpact.Category;
                    }
                // NewsPush (13) takes its category from the StoryNew tag; the other news members,
                // NewsAlert (9) and NewsBulletin (17), get none.
                case Insight.NewsPush:
                    {
                        return NotificationTag.StoryNew.Category;
                    }
                default:
                    {
                        // An empty string rather than null, so callers can compare or concatenate
                        // the result without a null check; an alert member such as
                        // CrisisTier1EmergencyAlert (5) ends here.
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        ///     The insight notification type enumeration; distinguishes insight-related notifications for parsing.
        /// </summary>
        public enum Insight
        {
            /// <summary>
            /// The unknown
            /// </summary>
            Unknown = -1,

            /// <summary>
            ///     The user invitation
            /// </summary>
            UserWelcome = 0,

            /// <summary>
            ///     The initial crisis sites alert
            /// </summary>
            CrisisSitesInititalAlert = 1,

            /// <summary>
            ///     The crisis subtier emergency alert
            /// </summary>
            CrisisSubtierEmergencyAlert = 2,

            /// <summary>
            ///     The crisis subtier follow alert
            /// </summary>
            CrisisSubtierFollowUpAlert = 3,

            /// <summary>
            ///     The crisis subtier final alert
            /// </summary>
            CrisisSubtierFinalAlert = 4,

            /// <summary>
            ///     The crisis tier1 emergency alert
            /// </summary>
            CrisisTier1EmergencyAlert = 5,

            /// <summary>
            ///     The crisis tier1 follow alert
            /// </summary>
            CrisisTier1FollowUpAlert = 6,

            /// <summary>
            ///     The crisis tier1 final alert
            /// </summary>
            CrisisTier1FinalAlert = 7,

            /// <summary>
            ///     The crisis sites final alert
            /// </summary>
            CrisisSitesFinalAlert = 8,

            /// <summary>
            ///     The user news alert
            /// </summary>
            NewsAlert = 9,

            /// <summary>
            ///     The crisis details request
            /// </summary>
            CrisisDetailsRequest = 10,

            /// <summary>
            ///     The crisis push
            /// </summary>
            CrisisPush = 11,

            /// <summary>
            ///     The crisis impact push
            /// </summary>
            CrisisImpactPush = 12,

            /// <summary>
            ///     The news push
            /// </summary>
            NewsPush = 13,

            /// <summary>
            ///     The crisis sites reported alert
            /// </summary>
            CrisisSitesRespondedAlert = 14,

            /// <summary>
            ///     The crisis tier 1 overdue alert
            /// </summary>
            CrisisTier1OverdueAlert = 15,

            /// <summary>
            ///     The crisis subtier overdue alert
            /// </summary>
            CrisisSubtierOverdueAlert = 16,

            /// <summary>
            ///     The news bulletin
            /// </summary>
            NewsBulletin = 17
        }

        /// <summary>
        ///     The survey notification type enumeration; distinguishes survey-related notifications for parsing.
        /// </summary>
        public enum Survey
        {
            /// <summary>
            /// The unknown
            /// </summary>
            Unknown = -1,

            /// <summary>
            ///     The Business Continuity Plan -- incomplete
            /// </summary>
            BcpIncomplete = 0,

            /// <summary>
            ///     The Business Continuity Plan -- incomplete, requested by a single customer
            /// </summary>
            BcpIncompleteSingleCustomer = 1,

            /// <summary>
            ///     The Business Continuity Plan -- incomplete, requested by multiple customers
            /// </summary>
            BcpIncompleteMultipleCustomers = 2,

            /// <summary>
            ///     The Business Continuity Plan -- complete
            /// </summary>
            BcpComplete = 100,

            /// <summary>
            ///     The Business Continuity Plan -- complete, expiring soon
            /// </summary>
            BcpCompleteExpired = 101,

            /// <summary>
            ///     The Business Continuity Plan -- complete
            /// </summary>
            BcpCompleteGaps = 102,

            /// <summary>
            /// The Business Continuity Plan -- complete
            /// </summary>
            BcpDataSharing = 200,

            /// <summary>
            ///     The Pandemic Business Toolkit incomplete
            /// </summary>
            PbtIncomplete = 201,

            /// <summary>
            ///     The Business Continuity Framework incomplete
            /// </summary>
            BcfIncomplete = 202,

            /// <summary>
            ///     The Internal Maturity Validation incomplete and expired.
            /// </summary>
            ImvIncompleteExpired = 500,

            /// <summary>
            ///     The user welcome notification
            /// </summary>
            UserWelcome = 999,

            /// <summary>
            ///     The notification to admin on customer request to review survey
            /// </summary>
            RequestPending = 1000,

            /// <summary>
            ///     The notification to admin approving the survey request to the customer
            /// </summary>
            RequestApproved = 1001
        }
    }
}
