/*
 * Declares lookups of MenuModelSpecification sequences by output class type and medium. One
 * overload also takes a ModuleCode. A separate call fetches a single OutputSpecification by Guid.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuModelSpecificationProvider
    {
        IEnumerable<MenuModelSpecification> GetSpecifications(ModuleCode moduleCode,
            OutputClassType outputClassType, OutputMedium outputMedium);

        IEnumerable<MenuModelSpecification> GetSpecifications(OutputClassType outputClassType,
            OutputMedium outputMedium);

        OutputSpecification GetSpecificationFor(Guid fsoiId);
    }
}
