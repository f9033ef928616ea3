/*
 * Describes a metadata parent entry: its parent, name, facility type, caption, three-letter alias
 * and data level, plus whether users may add properties. Every member is virtual and set by the
 * constructor. Only UserCanAddProperties has a public setter, so it alone can be changed from
 * outside afterwards.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class MetadataParentAddition
    {
        public virtual string Parent { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual string FacilityType { get; protected set; }
        public virtual string Caption { get; protected set; }
        public virtual string ThreeLetterAlias { get; protected set; }
        public virtual string DataLevel { get; protected set; }
        public virtual bool UserCanAddProperties { get; set; }

        public MetadataParentAddition(string parent, string name, string facilityType, string caption, string threeLetterAlias, string dataLevel, bool userCanAddProperties)
        {
            Parent = parent;
            Name = name;
            FacilityType = facilityType;
            Caption = caption;
            ThreeLetterAlias = threeLetterAlias;
            DataLevel = dataLevel;
            UserCanAddProperties = userCanAddProperties;
        }
    }
}
