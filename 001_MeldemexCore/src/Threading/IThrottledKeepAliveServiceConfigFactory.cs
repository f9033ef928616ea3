namespace Meldemex.Core.Threading
{
    /// <summary>
    /// Returns a new config instance on each call.
    /// </summary>
    public interface IThrottledKeepAliveServiceConfigFactory
    {
        /// <summary>
        /// This method is NOTed to return THE SAME CONFIGURATION per call.
        /// This method will return a new instance per call
        /// </summary>
        /// <returns>A new ThrottledKeepAliveServiceConfig</returns>
        ThrottledKeepAliveServiceConfig Create();
    }
}
