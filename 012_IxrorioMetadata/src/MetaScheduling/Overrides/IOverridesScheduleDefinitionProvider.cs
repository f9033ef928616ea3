/*
 * Contract with one parameterless method returning ScheduleDefinitionData override records as a
 * sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public interface IOverridesScheduleDefinitionProvider
	{
		IEnumerable<ScheduleDefinitionData> GetScheduleDefinitionOverrides();
	}
}
