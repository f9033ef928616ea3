/*
 * Holds the survey names found, set only by the constructor.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ListSurveysOnMobileDeviceResult
	{
		public ListSurveysOnMobileDeviceResult( string[] surveys )
		{
			Surveys = surveys;
		}

		public string[] Surveys { get; private set; }
	}
}
