namespace Ixrorio.Contracts.Domain.DefineRoutes.Primitives
{
    /// <summary>
    /// Unassigned is the first member and so the default value.
    /// </summary>
    public enum FacilityRouteState
    {
        /// <summary>
        /// At least exists once in facilities collection and never appear in any routes.
        /// </summary>
        Unassigned,

        /// <summary>
        /// The Facility at the same level as the current facility exists in current route(and survey).
        /// </summary>
        InCurrentRouteOnly,

        /// <summary>
        /// The Facility at the same level as the current facility exists in both current and other route(and survey).
        /// </summary>
        InCurrentAndOtherRoute,

        /// <summary>
        /// The Facility at the same level as the current facility exists only in other route(not current).
        /// </summary>
        InOtherRouteOnly
    }
}
