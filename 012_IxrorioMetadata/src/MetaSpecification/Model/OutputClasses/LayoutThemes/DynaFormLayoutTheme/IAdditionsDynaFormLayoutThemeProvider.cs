/*
 * Contract with one parameterless read that returns added DynaFormLayout entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DynaFormLayoutTheme
{
    public interface IAdditionsDynaFormLayoutThemeProvider
    {
        IEnumerable<DynaFormLayout> GetLayouts();
    }
}
