/*
 * One row of open maintenance data for a facility, read by property key through a key map.
 */
using System;
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
	public class OpenMaintenanceItem
	{
		private readonly OpenMaintenanceKeyMap[] _keyMap;
		private readonly object[] _rowOfData;
		public readonly Guid FacilityId;

		public OpenMaintenanceItem( Guid facilityId, OpenMaintenanceKeyMap[] keyMap, object[] rowOfData )
		{
			FacilityId = facilityId;
			_keyMap = keyMap;
			_rowOfData = rowOfData;
		}

		public object GetFor( MetaPropertyKey mpk )
		{
			// Single throws if the key is absent or mapped more than once, so call HasKey first
			// when the key may be missing.
			var idx = _keyMap.Single( m => m.MetaPropertyKey == mpk ).Index;
			return _rowOfData[idx];
		}

		public bool HasKey( MetaPropertyKey mpk )
		{
			return _keyMap.Any( m => m.MetaPropertyKey == mpk );
		}
	}
}
