/*
 * Saves one overriding DynaFormLayout or an array of them for a user Guid, and each overload
 * returns a CommandResult.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using System;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DynaFormLayoutTheme
{
    public interface IOverrideDynaFormLayoutThemePersister
    {
        CommandResult Save(DynaFormLayout theme, Guid userId);
        CommandResult Save(DynaFormLayout[] theme, Guid userId);
    }
}
