/*
 * Saves a sequence of GraphLayoutListItem entries for a user Guid and returns nothing; the saved
 * type differs from the GraphThemeAddition that IAdditionsGraphLayoutThemesProvider returns.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	public interface IAdditionsGraphLayoutThemesPersister
	{
		void Save(IEnumerable<GraphLayoutListItem> themes, Guid userId);
	}
}
