/*
 * Asks for the active facility-specific output that matches a module, a user profile, an output
 * medium and an output class type.
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetActiveFsoQuery
    {
        public ModuleCode ModuleCode { get; set; }
        public Guid UserProfileId { get; set; }
        public OutputMedium OutputMedium { get; set; }
        public OutputClassType OutputClassType { get; set; }
    }
}
