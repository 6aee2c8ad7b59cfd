/*
 * Common fields for master-data records, plus flags derived from them. Two flags report whether a
 * record was entered or last changed under the app account prefix. Three more report whether the
 * status and validation text equal the Active, Deleted and Validation Succeeded labels.
 */
using System;

namespace DraveRa.Core.Models.MasterData;

public class BaseData
{
   const string APP_USER = "EXAMPLEDOMAIN\\mds_";

   public int ID { get; set; }
   public string Code { get; set; }
   public string Name { get; set; }
   public string Status { get; set; }
   public string ValidationStatus { get; set; }
   public DateTime EnterDateTime { get; set; }
   public string EnterUserName { get; set; }
   public DateTime LastChgDateTime { get; set; }
   public string LastChgUserName { get; set; }

   /// <summary>
   /// A null user name counts as app-made, since the null-coalescing default is true; the prefix
   /// match ignores case.
   /// </summary>
   public bool HasEnteredViaApp =>
      EnterUserName?.StartsWith(APP_USER, StringComparison.OrdinalIgnoreCase) ?? true;
   public bool HasUpdatedViaApp =>
      LastChgUserName?.StartsWith(APP_USER, StringComparison.OrdinalIgnoreCase) ?? true;

   /// <summary>
   /// Matching is on label text and ignores case, so a null Status or ValidationStatus never
   /// matches.
   /// </summary>
   public bool IsActive => MasterData.Status.Active.Label.Equals(Status, StringComparison.OrdinalIgnoreCase);
   public bool IsDeleted => MasterData.Status.Deleted.Label.Equals(Status, StringComparison.OrdinalIgnoreCase);
   public bool IsValid => MasterData.ValidationStatus.ValidationSucceeded.Label.Equals(ValidationStatus, StringComparison.OrdinalIgnoreCase);
}
