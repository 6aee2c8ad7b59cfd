/*
 * Fixed property values whose code is the numeric value written as text. For example,
 * PointOfContact has value 101 and code "101".
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class PropertyValue : BaseCodeGroup
{
   private PropertyValue(int value, string code, string label)
      : base(value, code, label) { }

   /// <summary>
   /// Values 101 to 106 form one block of role-like entries.
   /// </summary>
   public static readonly PropertyValue PointOfContact = new(101, "101", "Point of Contact");
   public static readonly PropertyValue EmergencyContact = new(102, "102", "Emergency Contact");
   public static readonly PropertyValue AccountManager = new(103, "103", "Account Manager");
   public static readonly PropertyValue SupplierManager = new(104, "104", "Supplier Manager");
   public static readonly PropertyValue ProgramManager = new(105, "105", "Program Manager");
   public static readonly PropertyValue PowerUser = new(106, "106", "Power User");
   /// <summary>
   /// Values 201 to 204 form a second block, for site kinds, so the hundreds digit tells the two
   /// blocks apart.
   /// </summary>
   public static readonly PropertyValue CustomerSite = new(201, "201", "Customer Site");
   public static readonly PropertyValue DistributionSite = new(202, "202", "Distribution Site");
   public static readonly PropertyValue ManufacturingSite = new(203, "203", "Manufacturing Site");
   public static readonly PropertyValue OfficeSite = new(204, "204", "Office Site");
}
