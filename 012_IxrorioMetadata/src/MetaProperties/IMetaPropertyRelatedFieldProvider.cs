/*
 * Finds the related field key for a property and attribute, using the provider passed in.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertyRelatedFieldProvider
    {
        MetaPropertyKey GetRelatedFieldFor(
            IMetaPropertyProvider metaPropertyProvider,
            MetaPropertyKey propertyKey,
            string attributeName);
    }
}
