/*
 * Returns a color as a string, looked up by owner key or by data level.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IPropertyOwnerColorResolver
    {
        string GetColorForOwner(MetaParentKey metaParentKey);
        string GetColorForDataLevel(DataLevel dataLevel);
    }
}
