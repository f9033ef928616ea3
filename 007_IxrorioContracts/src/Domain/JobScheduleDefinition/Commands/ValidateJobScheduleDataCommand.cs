/*
 * Command carrying one JobScheduleDefinitionData to validate; it stays null until set.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.JobScheduleDefinition.Commands
{
	public class ValidateJobScheduleDataCommand
	{
		public JobScheduleDefinitionData JobScheduleDefinition { get; set; }
	}
}
