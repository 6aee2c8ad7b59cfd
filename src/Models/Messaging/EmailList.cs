/*
 * Carries a collection of e-mail address strings as one object.
 */
using System.Collections.Generic;

namespace DraveRa.Core.Models.Messaging
{
    public class EmailList
    {
        public IEnumerable<string> Emails
        {
            get; set;
        }
    }
}
