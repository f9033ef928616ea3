namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Written like the Phillips format, with the alpha after the number, e.g. "1+234B".
    /// </summary>
    public class WilliamsMilepostFormat : PhillipsMilepostFormat
    {
        public WilliamsMilepostFormat()
            : base("SW")
        {
        }
    }
}
