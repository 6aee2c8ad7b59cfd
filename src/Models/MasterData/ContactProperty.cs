/*
 * Same property-record shape as the company one, but keyed by contact code.
 */
namespace DraveRa.Core.Models.MasterData;

public class ContactProperty : BaseData
{
   public string Contact_Code { get; set; }
   public string Type_Code { get; set; }
   public string Value_Code { get; set; }
   public string Associate_Code { get; set; }
}
