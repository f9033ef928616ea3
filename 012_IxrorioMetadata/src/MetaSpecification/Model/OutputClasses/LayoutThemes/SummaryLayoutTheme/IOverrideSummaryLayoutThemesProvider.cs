/*
 * Contract with one parameterless read that returns overriding SummaryLayoutItem entries as a
 * sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public interface IOverrideSummaryLayoutThemesProvider
	{
		IEnumerable<SummaryLayoutItem> GetLayouts();
	}
}
