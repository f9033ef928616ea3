/*
 * Lists MetaSchedulingTypeItem attribute names and reads one attribute's value by name.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    public interface IMetaSchedulingTypeItemTypeInfoProvider
    {
		string[] GetAttributeNames();

		object GetAttributeValue(MetaSchedulingTypeItem item, string attribute);
    }
}
