/*
 * Entity and bulk-queryable repository for FacilitySpecificOutputAddition. Its extra members read
 * and delete by a serialized facility-code string and filter by three enum arrays.
 */
using Ixrorio.Core.Domain;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
	public interface IFacilitySpecificOutputAdditionRepository : IEntityRepository<FacilitySpecificOutputAddition>, IBulkQueryableEntityRepository<FacilitySpecificOutputAddition>
	{
		FacilitySpecificOutputAddition[] GetBySerializedFacilityCodes(string serializedFacilityCodes);

		void DeleteBySerializedFacilityCodes(string serializedFacilityCodes);

		/// <summary>
		/// Takes arrays of class types, mediums and type modes, so one call can cover several
		/// values of each.
		/// </summary>
		FacilitySpecificOutputAddition[] GetByClassTypeMediumAndTypeMode(OutputClassType[] classTypes, OutputMedium[] mediums, FacilitySpecificOutputTypeMode[] typeModes);
	}
}
