using System.Text.Json.Serialization;

namespace DraveRa.Core.Models.Messaging;

public class Suppression : BaseObject
{
   /// <summary>
   /// Gets/sets the reason of the suppression.
   /// </summary>
   public string Reason { get; set; }
   /// <summary>
   /// Gets/sets the status of the suppression.
   /// </summary>
   public string Status { get; set; }
   /// <summary>
   /// ignores this property when populating model.
   /// </summary>
   [JsonIgnoreAttribute]
   public bool? IsHard { get; set; }
}
