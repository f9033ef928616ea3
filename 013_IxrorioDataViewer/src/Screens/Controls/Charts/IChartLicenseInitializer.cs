/*
 * Contract for a single license setup step for charts.
 */
namespace Ixrorio.DataViewer.Screens.Controls.Charts
{
    public interface IChartLicenseInitializer
    {
        void Initialize();
    }
}
