using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IAttributeLayoutThemeOverrideRepository : IIdQueryableRepository<AttributeLayoutThemeOverride>,
        IWriteableRepository<AttributeLayoutThemeOverride>, IBulkQueryableRepository<AttributeLayoutThemeOverride>
    {
    }
}
