/*
 * Converts between menu node ids and related values: a level becomes an id with its other four
 * parts null, and missing output ids become Guid.Empty.
 */
using System;
using Ixrorio.Contracts.Specification;

namespace Ixrorio.Metadata.Security.Menu
{
    public static class MenuNodeIdExtensions
    {
        public static MenuNodeId ToMenuNodeId(this MenuNodeLevel level)
        {
            return new MenuNodeId(level, null, null, null, null);
        }

        public static ActiveFso ToActiveFso(this MenuNodeId menuNodeId)
        {
            return new ActiveFso(
                menuNodeId.FacilitySpecificOutputInstanceId ?? Guid.Empty,
                menuNodeId.FacilitySpecificOutputId ?? Guid.Empty);
        }
    }
}
