/*
 * Command carrying an array of scheduling type ids to delete together.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   

    public class DeleteSchedulingTypesCommand
    {
        public Guid[] SchedulingTypeIDs { get; set; }
    }
}
