namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
    /// <summary>
    /// Public is the first member, so it is the default value.
    /// </summary>
    public enum BridgeAccessLevel
    {
        /// <summary>
        /// visible to everywhere.
        /// </summary>
        Public,

        /// <summary>
        /// visible only to in users hierarchy connections that have at least 1 one facility that the user has access to.
        /// </summary>
        Private,
    }
}
