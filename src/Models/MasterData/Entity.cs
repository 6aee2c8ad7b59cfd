/*
 * The four master-data entity kinds, each with a fixed numeric identifier. Code and label both
 * come from the member name, so renaming a field changes both.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class Entity : BaseCodeGroup
{
   private Entity(int value, string code)
      : base(value, code, code) { }

   public static readonly Entity Company = new(22, nameof(Company));
   public static readonly Entity CompanyProperty = new(23, nameof(CompanyProperty));
   public static readonly Entity Contact = new(28, nameof(Contact));
   public static readonly Entity ContactProperty = new(29, nameof(ContactProperty));
}
