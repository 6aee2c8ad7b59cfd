/*
 * Messaging record that adds an IP address string to the base object.
 */
namespace DraveRa.Core.Models.Messaging;
public class SpamReport : BaseObject
{
   public string IP { get; set; }
}
