/*
 * Returns the override FilterData for one output instance identified by Guid.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IOverridesFacilitySpecificOutputInstancesProvider
	{
		FilterData GetOverride(Guid fsoiId);
	}
}
