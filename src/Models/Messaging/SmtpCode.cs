namespace DraveRa.Core.Models.Messaging;

/// <summary>
/// Represents SMTP reply codes and enhanced status codes returned by mail servers.
/// </summary>
public sealed class SmtpCode : BaseValueOnly
{
   private SmtpCode(string value)
      : base(value) { }

   #region value-only reference list

   /// <summary>
   /// Represents an 550 error that occurs
   /// </summary>
   public static readonly SmtpCode GenericError = new("^550[^\\d]");

   /// <summary>
   /// Bad email address.
   /// </summary>
   public static readonly SmtpCode BadEmailAddressError = new("511");

   /// <summary>
   /// Mailbox unavailable.
   /// </summary>
   public static readonly SmtpCode MailboxUnavailableError = new("550");

   /// <summary>
   /// Recipient not local.
   /// </summary>
   public static readonly SmtpCode RecipientNotLocalError = new("551");

   /// <summary>
   /// Mailbox name invalid.
   /// </summary>
   public static readonly SmtpCode MailboxNameInvalidError = new("553");

   /// <summary>
   /// Transaction has failed.
   /// </summary>
   public static readonly SmtpCode TransactionHasFailedError = new("554");

   #endregion

   #region enhanced status codes

   /// <summary>
   /// Command not recognized.
   /// </summary>
   public static readonly SmtpCode CommandNotRecognizedStatus = new("5.0.0");

   /// <summary>
   /// Email sent to unknown user.
   /// </summary>
   public static readonly SmtpCode UserUnknownStatus = new("5.1.1");

   /// <summary>
   /// Recipient not found.
   /// </summary>
   public static readonly SmtpCode RecipientNotFoundStatus = new("5.1.10");

   /// <summary>
   /// User account has been disabled.
   /// </summary>
   public static readonly SmtpCode AccountDisabledStatus = new("5.2.1");

   /// <summary>
   /// Access denied.
   /// </summary>
   public static readonly SmtpCode AccessDeniedStatus = new("5.4.1");

   /// <summary>
   /// No such recipient.
   /// </summary>
   public static readonly SmtpCode NoSuchRecipientStatus = new("5.5.0");

   /// <summary>
   /// Unauthorized to submit email on behalf of a domain.
   /// </summary>
   public static readonly SmtpCode DeliveryNotAuthorizedStatus = new("5.7.1");

   #endregion
}
