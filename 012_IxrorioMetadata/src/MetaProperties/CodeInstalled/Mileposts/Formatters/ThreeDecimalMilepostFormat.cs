namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Miles in decimal notation with three decimals and up to two alpha characters, clamped to
    /// ±18939.393 (the four-decimal format's range cut to three decimals).
    /// </summary>
    public class ThreeDecimalMilepostFormat : DecimalMilepostFormatBase
    {
        public ThreeDecimalMilepostFormat()
            : base("SM", 3, PointHelper.NumberOfFeetInAMile, NumberSeparator, 18939.393m)
        {
        }
    }
}
