/*
 * Entity and bulk-queryable repository for FacilitySpecificOutputInstanceAddition that adds a
 * delete keyed by an output Guid.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IFacilitySpecificOutputInstanceAdditionRepository : IEntityRepository<FacilitySpecificOutputInstanceAddition>, IBulkQueryableEntityRepository<FacilitySpecificOutputInstanceAddition>
	{
		void DeleteByFsoId(Guid facilitySpecificOutputId);
	}
}
