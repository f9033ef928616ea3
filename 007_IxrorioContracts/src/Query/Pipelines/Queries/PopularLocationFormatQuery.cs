namespace Ixrorio.Contracts.Query.Pipelines.Queries
{
   /// <summary>
   /// Popular location format for all user-accessible facilities.
   /// </summary>
   public class PopularLocationFormatQuery
   {
   }
}
