/*
 * Result holding the requested attachment as a raw byte array, null until assigned.
 */
namespace Ixrorio.Contracts.Query.EmailNotifications.Results
{
   public class GetAttachmentFromEmailRecipientJobLogQueryResult
   {
      public byte[] Attachment { get; set; }
   }
}
