namespace Meldemex.Core.Mapper
{
    /// <summary>
    /// Merges source into an existing destination instead of always building a new one.
    /// </summary>
    public interface IPropertyMergeMapper<in TSource, TDestination> : IPropertyMapper<TSource, TDestination>
    {
        /// <summary>
        /// Maps and returns an existing instance
        /// </summary>
        /// <param name="source">The record that is being updated</param>
        /// <param name="existing">The existing record in the database</param>
        /// <returns></returns>
        TDestination Map(TSource source, TDestination existing);
    }
}
