namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Station numbers: stations of 100 feet in decimal notation with two decimals (to the foot)
    /// and up to two alpha characters, clamped to ±999999.99 stations.
    /// </summary>
    public class StationNumberMilepostFormat : DecimalMilepostFormatBase
    {
        public StationNumberMilepostFormat()
            : base("SS", 2, 100m, NumberSeparator, 999999.99m)
        {
        }
    }
}
