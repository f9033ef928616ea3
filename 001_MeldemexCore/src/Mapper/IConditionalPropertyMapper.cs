/*
 * A mapper whose TryMap reports through a bool whether mapping succeeded.
 */
namespace Meldemex.Core.Mapper
{
    public interface IConditionalPropertyMapper<in TSource, TDestination> : IPropertyMapper<TSource, TDestination>
    {
        bool TryMap(TSource source, out TDestination destination);
    }
}
