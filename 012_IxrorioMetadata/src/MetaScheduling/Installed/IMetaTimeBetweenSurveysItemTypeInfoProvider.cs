/*
 * Lists MetaTimeBetweenSurveysItem attribute names and reads one attribute's value by name.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    public interface IMetaTimeBetweenSurveysItemTypeInfoProvider
    {
		string[] GetAttributeNames();

		object GetAttributeValue(MetaTimeBetweenSurveysItem item, string attribute);
    }
}
