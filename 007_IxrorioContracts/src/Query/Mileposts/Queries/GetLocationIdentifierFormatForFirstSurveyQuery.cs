/*
 * Query naming a facility type and user profile id, both plain settable properties.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Queries
{
   public class GetLocationIdentifierFormatForFirstSurveyQuery
   {
      public string FacilityType { get; set; }
      public Guid UserProfileId { get; set; }
   }
}
