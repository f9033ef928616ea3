/*
 * Saves a sequence of SummaryLayoutItem entries on behalf of a user Guid and returns the outcome
 * as a CommandResult.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
    public interface ISummaryLayoutThemesPersister
    {
        CommandResult Save(IEnumerable<SummaryLayoutItem> items, Guid userId);
    }
}
