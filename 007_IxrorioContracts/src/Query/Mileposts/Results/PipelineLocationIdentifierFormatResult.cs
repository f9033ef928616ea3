using Ixrorio.Contracts.Query.Mileposts.Primitives;

namespace Ixrorio.Contracts.Query.Mileposts.Results
{
   /// <summary>
   /// Result that contains information about pipeline location formats and the number of pipelines
   /// using each format.
   /// </summary>
   public class PipelineLocationIdentifierFormatResult
   {
      /// <summary>
      /// Results pertaining to pipeline location formats.
      /// </summary>
      public LocationIdentifierFormatInfo[] Results { get; set; }
   }
}
