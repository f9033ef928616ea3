/*
 * Saves one IFacilitySpecificOutputInstance and returns a CommandResult; the nullable user Guid
 * lets a save name no user.
 */
using Meldemex.Core.Commands;
using System;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public interface IAdditionsFacilitySpecificOutputInstancesPersister
    {
        CommandResult Save(IFacilitySpecificOutputInstance facilitySpecificOutputInstance, Guid? userId);
    }
}
