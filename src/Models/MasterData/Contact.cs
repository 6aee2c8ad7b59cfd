/*
 * Master-data contact record with person and phone details. Lookup fields are stored as a code
 * paired with its display name, alongside the company and relationship codes.
 */
namespace DraveRa.Core.Models.MasterData;

public class Contact : BaseData
{
   public string Company_Code { get; set; }
   public string Company_Name { get; set; }
   public string Relationship_Code { get; set; }
   public string FirstName { get; set; }
   public string LastName { get; set; }
   public string EmailAddress { get; set; }
   public string JobTitle { get; set; }
   public string PhoneCode_Code { get; set; }
   public string PhoneCode_Name { get; set; }
   public string PhoneNumber { get; set; }
   public string PhoneExtension { get; set; }
   public string PhoneSupportedText_Code { get; set; }
   public string PhoneSupportedText_Name { get; set; }
}
