/*
 * Holds two counts: facilities surveyed and facilities not surveyed.
 */
namespace Ixrorio.Contracts.Dashboard
{
	public class DashboardSurveyCompletionCount
	{
		public int FacilitySurveyedCount { get; set; }
		public int FacilityNotSurveyedCount { get; set; }
	}
}
