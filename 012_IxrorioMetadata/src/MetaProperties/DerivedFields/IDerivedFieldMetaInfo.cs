/*
 * Gives a derived field's property key and the IDerivedFieldDependency entries returned as its
 * invalidation dependencies.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    using System.Collections.Generic;
    using Core.Primitives;

    public interface IDerivedFieldMetaInfo
    {
        MetaPropertyKey MetaPropertyKey { get; }

        IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies();
    }
}
