/*
 * Saves a sequence of DynaFormLayout items on behalf of a user Guid and returns the outcome as a
 * CommandResult.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DynaFormLayoutTheme
{
    public interface IDynaFormThemesPersister
    {
        CommandResult Save(IEnumerable<DynaFormLayout> items, Guid userId);
    }
}
