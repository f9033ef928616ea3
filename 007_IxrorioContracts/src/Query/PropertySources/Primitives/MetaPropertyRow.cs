/*
 * One grid row: the property and parent names that identify it, and the array of column entries
 * holding its cells, stored as passed.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class MetaPropertyRow
    {
        public MetaPropertyRow(string propertyName, string parentName, MetaPropertyColumn[] data)
        {
            PropertyName = propertyName;
            ParentName = parentName;
            Data = data;
        }

        public string PropertyName { get; set; }
        public string ParentName { get; set; }

        public MetaPropertyColumn[] Data { get; set; }
    }
}
