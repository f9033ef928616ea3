/*
 * Contract with one parameterless read that returns added SummaryLayoutItem entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public interface IAdditionsSummaryLayoutThemesProvider	
	{
		IEnumerable<SummaryLayoutItem> GetLayouts();
	}
}
