/*
 * Property kinds that can be attached to companies or contacts, each with a numeric value, an
 * identifier-style code and a display label. Lookups by code must use the code text, which has no
 * spaces, not the label.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class PropertyType : BaseCodeGroup
{
   private PropertyType(int value, string code, string label)
      : base(value, code, label) { }

   /// <summary>
   /// The label differs from the code here: "Reference" is shown as "External Reference".
   /// </summary>
   public static readonly PropertyType Reference = new(1, "Reference", "External Reference");
   public static readonly PropertyType Name = new(2, "Name", "External Name");
   public static readonly PropertyType Synonym = new(3, "Synonym", "Synonym");
   public static readonly PropertyType Acronym = new(4, "Acronym", "Acronym");
   public static readonly PropertyType Criticality = new(5, "Criticality", "Is Critical");
   public static readonly PropertyType EmailDomain = new(6, "EmailDomain", "Email Domain");
   public static readonly PropertyType WebDomain = new(7, "WebDomain", "Web Domain");
   public static readonly PropertyType DUNS = new(8, "DUNS", "DUNS Number");
   public static readonly PropertyType StockSymbol = new(9, "StockSymbol", "Stock Symbol");
   public static readonly PropertyType ISIN = new(10, "ISIN", "ISIN Number");
   public static readonly PropertyType BusinessUnit = new(11, "BusinessUnit", "Business Unit");
   /// <summary>
   /// Values run from 1 to 15, but 12 is not assigned, so code must not assume the values are
   /// contiguous.
   /// </summary>
   public static readonly PropertyType ContactRole = new(13, "ContactRole", "Contact Role");
   public static readonly PropertyType SiteType = new(14, "SiteType", "Site Type");
   public static readonly PropertyType Publicity = new(15, "Publicity", "Is Public");
}
