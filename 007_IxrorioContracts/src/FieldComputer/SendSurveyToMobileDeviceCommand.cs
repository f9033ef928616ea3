/*
 * Survey name, device root and survey export for sending a survey to a mobile device, all set only
 * by the constructor.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class SendSurveyToMobileDeviceCommand
	{
		public SendSurveyToMobileDeviceCommand( string surveyName, string deviceRoot, string surveyExport )
		{
			SurveyName = surveyName;
			DeviceRoot = deviceRoot;
			SurveyExport = surveyExport;
		}

		public string SurveyName { get; private set; }
		public string DeviceRoot { get; private set; }
		public string SurveyExport { get; private set; }
	}
}
