/*
 * Query selecting report data by theme output type; the constructor sets it, but the setter stays
 * public.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Query.Reports.Queries
{
   public class GetReportDataQuery
   {
      public ThemeOutput OutputType { get; set; }

      public GetReportDataQuery(ThemeOutput outputType)
      {
         OutputType = outputType;
      }
   }
}
