/*
 * Query carrying a single facility id and nothing else.
 */
using System;

namespace Ixrorio.Contracts.Query.Pipelines.Queries
{
   public class PipelineFromFacilityQuery
   {
      public Guid FacilityId { get; set; }
   }
}
