/*
 * Query pairing a survey id with a facility code, both plain settable properties.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
   public class SurveySeriesDataQuery
   {
      public Guid SurveyId { get; set; }
      public FacilityCode FacilityCode { get; set; }
   }
}
