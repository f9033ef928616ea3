namespace Meldemex.Core.ProxyGeneration
{
    /// <summary>
    /// Marks a type whose proxy gets the dirty-tracking mixin.
    /// </summary>
    public interface IAutoTrackDirtyData
    {
    }

    public static class AutoTrackDirtyDataExtensions
    {
        /// <summary>
        /// Reads the original value through the proxy's dirty-tracking mixin.
        /// </summary>
        public static object GetOriginalValue(this IAutoTrackDirtyData model, string property)
        {
            return ((ITrackDirtyData)model).GetOriginalValue(property);
        }
    }
}
