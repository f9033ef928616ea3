/*
 * String-keyed base store of meta parents and their attributes, with an Initialize step, validity
 * checks for parents and attributes, and Try and direct value reads.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaParents.Installed;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IMetaParentProviderBase
    {
        void Initialize();
        IEnumerable<string> GetParents();
        bool IsParentValid(string parent);
        bool TryGetAttributeValue(string parent, string attribute, out object value);
        bool IsAttributeValid(string parent, string attribute);
        object GetAttributeValue(string parent, string attribute);
    }
}
