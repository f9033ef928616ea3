/*
 * Query combining the ActiveFso, a user profile id and an output options mode into one request.
 */
using System;
using Ixrorio.Contracts.DataOutput.Queries;
using Ixrorio.Contracts.Specification;

namespace Ixrorio.Contracts.Query.Reports.Queries
{
   public class GetReportSpecQuery
   {
      public ActiveFso ActiveFso { get; set; }
      public Guid UserProfileId { get; set; }
      public OutputOptionsMode OutputOptionsMode { get; set; }
   }
}
