/*
 * Maps a source value to a destination; because of variance, base-type sources are accepted.
 */
namespace Meldemex.Core.Mapper
{
    public interface IPropertyMapper<in TSource, out TDestination>
    {
        TDestination Map(TSource source);
    }
}
