/*
 * Groups several field errors, each an ErrorMessage, into one object.
 */
using System.Collections.Generic;

namespace DraveRa.Core.Models.Messaging
{
    public class ErrorObject
    {
        public IEnumerable<ErrorMessage> Errors
        {
            get; set;
        }
    }
}
