namespace Ixrorio.Contracts.Query.Pipelines.Results
{
   /// <summary>
   /// Result of popular location format for pipelines in all user-accessible hierarchies.
   /// </summary>
   public class PopularLocationFormatResult
   {
      /// <summary>
      /// Only one result item for any pipeline location format id.  Multiple ids can match to the same
      /// <see cref="Ixrorio.Contracts.Query.Mileposts.Primitives.LocationIdentifierCode">location code</see>.
      /// </summary>
      public string LocationIdentifierCode { get; set; }
   }
}
