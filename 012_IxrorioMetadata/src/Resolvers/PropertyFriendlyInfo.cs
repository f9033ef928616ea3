namespace Ixrorio.Metadata.Resolvers
{
    /// <summary>
    /// How a property is shown to the user beside its caption; PropertyItemsBuilder reads its
    /// colour.
    /// </summary>
    public class PropertyFriendlyInfo
    {
        public string Color { get; set; }
    }
}
