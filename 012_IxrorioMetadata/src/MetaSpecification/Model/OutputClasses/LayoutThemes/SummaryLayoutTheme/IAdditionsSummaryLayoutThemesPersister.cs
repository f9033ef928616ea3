/*
 * Saves one SummaryLayoutItem as an addition for a user Guid and reports the outcome as a
 * CommandResult.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using System;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
    public interface IAdditionsSummaryLayoutThemesPersister
    {
        CommandResult Save(SummaryLayoutItem item, Guid userId);        
    }
}
