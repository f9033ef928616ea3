/*
 * Result holding a single location identifier format code string.
 */
namespace Ixrorio.Contracts.Query.Mileposts.Results
{
   public class LocationIdentifierFormatForFirstSurveyResult
   {
      public string LocationIdentifierFormat { get; set; }
   }
}
