/*
 * String-keyed store of meta properties: parents, their properties, and the attributes of each
 * property. Each level has a Has test, and TryGetAttribute gives a bool with the value through
 * out.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertiesProviderBase
    {
        void Initialize();
        IEnumerable<string> GetParents();
        IEnumerable<string> GetProperties(string parent);
        BootstrapMetadataPropertyAttribute GetAttribute(string parent, string property, string attribute);

        /// <summary>
        /// TryGetAttribute takes the same parent, property and attribute path as GetAttribute.
        /// </summary>
        bool TryGetAttribute(
            string parent, string property,
            string attribute,
            out BootstrapMetadataPropertyAttribute value);

        bool HasParent(string parent);
        bool HasProperty(string parent, string property);
        bool HasAttribute(string parent, string property, string attribute);
    }
}
