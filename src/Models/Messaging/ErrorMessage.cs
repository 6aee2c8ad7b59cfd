/*
 * Pairs a field name with the error message for it.
 */
namespace DraveRa.Core.Models.Messaging
{
    public class ErrorMessage
    {
        public string Field { get; set; }

        public string Message { get; set; }
    }
}
