/*
 * Saves a sequence of LayoutThemeAddition entries for a user Guid and returns void rather than a
 * CommandResult.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface IAdditionsLayoutThemesPersister
	{
		void Save(IEnumerable<LayoutThemeAddition> themes, Guid userId);
	}
}
