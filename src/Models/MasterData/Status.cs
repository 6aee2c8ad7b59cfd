/*
 * Record lifecycle states built from a value and label only; BaseData matches Active and Deleted
 * by label text.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class Status : BaseCodeGroup
{
   private Status(int value, string label)
      : base(value, label) { }

   public static readonly Status Active = new(1, nameof(Active));
   public static readonly Status Deleted = new(2, nameof(Deleted));
   public static readonly Status Purged = new(3, nameof(Purged));
}
