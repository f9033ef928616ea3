namespace Meldemex.Core.ProxyGeneration
{
    /// <summary>
    /// <![CDATA[
    /// Encapsulates the "dirty" state of a data object.
    /// ]]>
    /// </summary>
    public interface ITrackDirtyData : ICanBeDirty
    {
        /// <summary>
        /// <![CDATA[
        /// Marks an object "clean", typically persisting the
        /// changes, e.g. cache, IDirtyPersist...
        /// ]]>
        /// </summary>
        void Clean();

        /// <summary>
        /// Gets the original informationf for a property
        /// </summary>
        /// <param name="property">Property/member name</param>
        /// <returns>Original cached field value (at time of Clean)</returns>
        object GetOriginalValue(string property);
    }
}
