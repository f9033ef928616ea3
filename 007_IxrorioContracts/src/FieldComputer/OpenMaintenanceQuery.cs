/*
 * Pairs the key maps to read with the facility ids to read them for; both arrays are stored as
 * passed.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
	public class OpenMaintenanceQuery
	{
		public readonly Guid[] FacilityIds;
		public readonly OpenMaintenanceKeyMap[] KeyMaps;

		public OpenMaintenanceQuery( OpenMaintenanceKeyMap[] keyMaps, Guid[] facilityIds )
		{
			FacilityIds = facilityIds;
			KeyMaps = keyMaps;
		}
	}
}
