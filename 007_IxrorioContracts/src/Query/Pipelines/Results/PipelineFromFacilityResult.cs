/*
 * Result returning pipeline ids as an array, null until assigned.
 */
using System;

namespace Ixrorio.Contracts.Query.Pipelines.Results
{
   public class PipelineFromFacilityResult
   {
      public Guid[] PipelineIds { get; set; }
   }
}
