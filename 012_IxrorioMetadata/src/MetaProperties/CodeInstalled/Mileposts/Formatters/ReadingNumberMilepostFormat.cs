namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Reading numbers: a plain decimal number with two decimals and up to two alpha characters,
    /// taken as feet for the point, clamped to ±99999999.99.
    /// </summary>
    public class ReadingNumberMilepostFormat : DecimalMilepostFormatBase
    {
        public ReadingNumberMilepostFormat()
            : base("SR", 2, 1m, NumberSeparator, 99999999.99m)
        {
        }
    }
}
