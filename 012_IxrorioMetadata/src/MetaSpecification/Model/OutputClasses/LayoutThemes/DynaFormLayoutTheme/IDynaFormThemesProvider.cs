/*
 * Contract with one parameterless read that returns DynaFormLayout entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DynaFormLayoutTheme
{
	public interface IDynaFormThemesProvider
	{
		IEnumerable<DynaFormLayout> GetLayouts();
	}
}
