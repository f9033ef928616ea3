namespace Ixrorio.Metadata.Automap.Metadata.Facilities
{
    /// <summary>
    /// The DSL object $SelectedRightOfWays: HasSeries tells whether any pipeline the user selected
    /// has a series (SelectedRightOfWaysObjectResolver).
    /// </summary>
    public class SelectedRightOfWays
    {
        public bool HasSeries { get; set; }
    }
}
