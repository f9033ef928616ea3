namespace Ixrorio.Contracts.Query.Mileposts.Primitives
{
   /// <summary>
   /// Pairs one format code with its pipeline count. Nothing here checks the code against
   /// LocationIdentifierCode.
   /// </summary>
   public class LocationIdentifierFormatInfo
   {
      /// <summary>
      /// Pipeline location identifier.
      /// See <see cref="LocationIdentifierCode">supported formats</see>.
      /// </summary>
      public string LocationIdentifierFormat { get; set; }

      /// <summary>
      /// The number of pipelines that use this location identifier format.
      /// </summary>
      public int PipelineCount { get; set; }
   }
}
