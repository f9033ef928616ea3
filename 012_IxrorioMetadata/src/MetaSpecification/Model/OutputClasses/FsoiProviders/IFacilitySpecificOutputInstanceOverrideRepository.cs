/*
 * Entity and bulk-queryable repository for FacilitySpecificOutputInstanceOverride that adds a read
 * and a delete, both keyed by one instance Guid.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IFacilitySpecificOutputInstanceOverrideRepository : IEntityRepository<FacilitySpecificOutputInstanceOverride>, IBulkQueryableEntityRepository<FacilitySpecificOutputInstanceOverride>
	{
		FacilitySpecificOutputInstanceOverride[] GetByFsoInstanceId(Guid fsoInstanceId);

		void DeleteByFsoInstanceId(Guid fsoInstanceId);
	}
}
