/*
 * Master-data record linking a company code to a property type, value and associate code.
 */
namespace DraveRa.Core.Models.MasterData;

public class CompanyProperty : BaseData
{
   public string Company_Code { get; set; }
   public string Type_Code { get; set; }
   public string Value_Code { get; set; }
   public string Associate_Code { get; set; }
}
