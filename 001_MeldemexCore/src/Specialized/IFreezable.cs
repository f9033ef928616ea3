namespace Meldemex.Core.Specialized
{
    /// <summary>
    /// Defines a freezable contract to make an object read-only
    /// </summary>
    public interface IFreezable
    {
        /// <summary>
        /// After Freeze, IsFrozen is true and the object is meant to be read-only.
        /// </summary>
        void Freeze();
        bool IsFrozen { get; }
    }
}
