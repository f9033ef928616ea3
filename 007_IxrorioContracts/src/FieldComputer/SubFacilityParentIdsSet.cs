/*
 * Three parent ids of a sub facility: facility, facility information and facility inspection,
 * fixed by the constructor.
 */
using System;

namespace Ixrorio.Contracts.FieldComputer
{
	public class SubFacilityParentIdsSet
	{
		public readonly Guid FacilityId;
		public readonly Guid FacilityInformationId;
		public readonly Guid FacilityInspectionId;

		public SubFacilityParentIdsSet( Guid facilityId, Guid facilityInformationId, Guid facilityInspectionId )
		{
			FacilityId = facilityId;
			FacilityInformationId = facilityInformationId;
			FacilityInspectionId = facilityInspectionId;
		}
	}
}
