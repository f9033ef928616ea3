/*
 * Names the mobile device whose surveys are to be listed.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ListSurveysOnMobileDeviceQuery
	{
		public ListSurveysOnMobileDeviceQuery(string deviceName)
		{
			DeviceName = deviceName;
		}

		public string DeviceName { get; private set; }
	}
}
