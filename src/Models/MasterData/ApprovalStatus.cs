/*
 * A closed set of four approval states for a master-data member. Each has a numeric value, a short
 * code and a display label, and the private constructor stops other code from adding states.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class ApprovalStatus : BaseCodeGroup
{
   private ApprovalStatus(int value, string code, string label)
      : base(value, code, label) { }

   public static readonly ApprovalStatus NewMember = new(1, "New", "New member");
   public static readonly ApprovalStatus PendingReview = new(2, "Review", "Pending Review");
   public static readonly ApprovalStatus ChangesConfirmed = new(3, "Confirmed", "Changes Confirmed");
   public static readonly ApprovalStatus ChangesRejected = new(4, "Rejected", "Changes Rejected");
}
