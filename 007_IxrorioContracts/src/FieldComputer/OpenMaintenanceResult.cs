/*
 * Holds all open maintenance rows and selects them by facility.
 */
using System;
using System.Linq;

namespace Ixrorio.Contracts.FieldComputer
{
	public class OpenMaintenanceResult
	{
		private readonly OpenMaintenanceItem[] _data;

		public OpenMaintenanceResult( OpenMaintenanceItem[] data )
		{
			_data = data;
		}

		public OpenMaintenanceItem[] GetFor( Guid facilityId )
		{
			// Returns a new array each call, which is empty when no row matches.
			return _data.Where( d => d.FacilityId == facilityId ).ToArray();
		}
	}
}
