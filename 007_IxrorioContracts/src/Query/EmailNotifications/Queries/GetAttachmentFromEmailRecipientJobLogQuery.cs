/*
 * Query identifying one attachment by its id, with no other parameters.
 */
using System;

namespace Ixrorio.Contracts.Query.EmailNotifications.Queries
{
   public class GetAttachmentFromEmailRecipientJobLogQuery
   {
      public Guid AttachmentId { get; set; }
   }
}
