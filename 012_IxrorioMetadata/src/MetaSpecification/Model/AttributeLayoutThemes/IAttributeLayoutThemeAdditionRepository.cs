using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IAttributeLayoutThemeAdditionRepository : IIdQueryableRepository<AttributeLayoutThemeAddition>,
        IWriteableRepository<AttributeLayoutThemeAddition>, IBulkQueryableRepository<AttributeLayoutThemeAddition>
    {
    }
}
