/*
 * Query combining a facility type string with pipeline and user ids; Type is virtual.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Queries
{
   public class GetFacilityTypeLocationIdentifierFormatQuery
   {
      public virtual string Type { get; set; }
      public Guid PipelineId { get; set; }
      public Guid UserId { get; set; }
   }
}
