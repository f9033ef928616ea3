/*
 * Supplies one AttributeQueryConfig.Group through a parameterless call.
 */
namespace Ixrorio.Metadata.MetaProperties
{
    public interface IAttributeQueryConfigBuilder
    {
        AttributeQueryConfig.Group GetGroup();
    }
}
