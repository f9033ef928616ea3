namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Miles written with "+" as the decimal point and three decimals, e.g. "1+234" for 1.234
    /// miles, with up to two alpha characters, clamped to ±18939+393.
    /// </summary>
    public class PhillipsMilepostFormat : DecimalMilepostFormatBase
    {
        public PhillipsMilepostFormat()
            : this("SP")
        {
        }

        protected PhillipsMilepostFormat(string format)
            : base(format, 3, PointHelper.NumberOfFeetInAMile, "+", 18939.393m)
        {
        }
    }
}
