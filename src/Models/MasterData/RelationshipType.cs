/*
 * Six relationship kinds, valued 1 to 6. Each uses a short uppercase abbreviation as its code and
 * a readable label for display.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class RelationshipType : BaseCodeGroup
{
   private RelationshipType(int value, string code, string label)
      : base(value, code, label) { }

   /// <summary>
   /// Codes are two- or three-letter abbreviations such as "BR", so lookups by code must use these
   /// and not the label.
   /// </summary>
   public static readonly RelationshipType Branch = new(1, "BR", "Branch");
   public static readonly RelationshipType Partner = new(2, "PRN", "Partner");
   public static readonly RelationshipType Customer = new(3, "CUS", "Customer");
   public static readonly RelationshipType Supplier = new(4, "SPL", "Supplier");
   public static readonly RelationshipType Subcontractor = new(5, "SBC", "Subcontractor");
   public static readonly RelationshipType Subtier = new(6, "SBT", "Sub-tier");
}
