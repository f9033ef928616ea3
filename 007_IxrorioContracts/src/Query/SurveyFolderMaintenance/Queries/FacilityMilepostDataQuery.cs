using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
   /// <summary>
   /// Same inputs as SurveySeriesDataQuery, but immutable, because both values must be passed to
   /// the constructor.
   /// </summary>
   public class FacilityMilepostDataQuery
   {
      /// <summary>
      /// Get Facility Milepost related data (series)
      /// </summary>
      /// <param name="surveyId">survey id</param>
      /// <param name="facilityCode"><see cref="FacilityCode"/> facility material code</param>
      public FacilityMilepostDataQuery(Guid surveyId, FacilityCode facilityCode)
      {
         // Both values are fixed here. Private setters keep the query unchanged afterwards.
         SurveyId = surveyId;
         FacilityCode = facilityCode;
      }

      /// <summary>
      /// Survey Id to retrieve
      /// </summary>
      public Guid SurveyId { get; private set; }

      /// <summary>
      /// Id of facility to retrieve series for <see cref="FacilityCode"/>
      /// </summary>
      public FacilityCode FacilityCode { get; private set; }
   }
}
