/*
 * Sets the chart library's license key once per process, however many instances call Initialize.
 */
using System.Threading;
using Abt.Controls.SciChart.Visuals;

namespace Ixrorio.DataViewer.Screens.Controls.Charts {
	public class ChartLicenseInitializer : IChartLicenseInitializer {

		private static int _isInitialized;

		public void Initialize() {
			// The static flag and CompareExchange let only the first caller, on any thread, see 0
			// and set it to 1; later calls do nothing.
			if (Interlocked.CompareExchange(ref _isInitialized, 1, 0) == 0) {
				SciChartSurface.SetLicenseKey(SciChartLic);
			}
		}

		private const string SciChartLic = @"<LicenseContract>
                                            <Customer>EXAMPLE CUSTOMER</Customer>
                                            <OrderId>YOUR-ORDER-ID</OrderId>
                                            <LicenseCount>1</LicenseCount>
                                            <IsTrialLicense>false</IsTrialLicense>
                                            <SupportExpires>09/25/2015 00:00:00</SupportExpires>
                                            <KeyCode>YOUR-SCICHART-LICENSE-KEY</KeyCode>
                                        </LicenseContract>";
	}
}
