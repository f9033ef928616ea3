/*
 * Named, colored group of property columns; its two availability flags are typed as strings, not
 * bools.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class MetaPropertyColumnGroup
    {
        public string Name { get; set; }
        public string Color { get; set; }
        public string IsAlwaysAvailable { get; set; }
        public string IsFixedColumnGroup { get; set; }
        public MetaPropertyColumn[] Items { get; set; }
    }
}
