/*
 * Yes/no choice where the codes are "0" and "1" but the values are 1 and 2.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class YesNo : BaseCodeGroup
{
   private YesNo(int value, string code, string label)
      : base(value, code, label) { }

   public static readonly YesNo No = new(1, "0", "No");
   public static readonly YesNo Yes = new(2, "1", "Yes");
}
