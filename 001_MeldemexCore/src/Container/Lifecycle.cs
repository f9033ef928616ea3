namespace Meldemex.Core.Container
{
    /// <summary>
    /// Only Transient and Singleton exist; zero is Transient, so an unset value means no caching.
    /// </summary>
    public enum Lifecycle
    {
        Transient = 0, // Not cached, always a new object pointer
        Singleton = 1, // Cached, always the same object pointer
    }
}
