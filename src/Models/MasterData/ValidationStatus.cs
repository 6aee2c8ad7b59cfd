/*
 * Validation states numbered 0 to 5, built from a value and label only. BaseData counts a record
 * as valid only when its text equals the Validation Succeeded label.
 */
namespace DraveRa.Core.Models.MasterData;

public sealed class ValidationStatus : BaseCodeGroup
{
   private ValidationStatus(int value, string label)
      : base(value, label) { }

   /// <summary>
   /// Numbering starts at 0 here.
   /// </summary>
   public static readonly ValidationStatus NewAwaitingValidation = new(0, "New, Awaiting Validation");
   public static readonly ValidationStatus Validating = new(1, nameof(Validating));
   public static readonly ValidationStatus ValidationFailed = new(2, "Validation Failed");
   public static readonly ValidationStatus ValidationSucceeded = new(3, "Validation Succeeded");
   public static readonly ValidationStatus AwaitingRevalidation = new(4, "Awaiting Revalidation");
   public static readonly ValidationStatus AwaitingDependentRevalidation = new(5, "Awaiting Dependent Member Revalidation");
}
