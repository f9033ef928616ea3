/*
 * Saves a batch of summary layout items, sending each one to either the override or the addition
 * persister. An item becomes an override if it is installed or if its Id already exists among the
 * stored additions. Otherwise it is saved as a new addition. The loop stops at the first failed
 * result. Items saved before that point stay saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public class SummaryLayoutThemesPersister : ISummaryLayoutThemesPersister
	{
		private readonly IAdditionsSummaryLayoutThemesPersister _additionsSummaryLayoutThemesPersister;
		private readonly IOverrideSummaryLayoutThemesPersister _overrideSummaryLayoutThemesPersister;
		private readonly IAdditionsSummaryLayoutThemesProvider _additions;

		public SummaryLayoutThemesPersister(
			IAdditionsSummaryLayoutThemesPersister additionsSummaryLayoutThemesPersister,
			IOverrideSummaryLayoutThemesPersister overrideSummaryLayoutThemesPersister,
			IAdditionsSummaryLayoutThemesProvider additions)
		{
			_additionsSummaryLayoutThemesPersister = additionsSummaryLayoutThemesPersister;
			_overrideSummaryLayoutThemesPersister = overrideSummaryLayoutThemesPersister;
			_additions = additions;
		}

		public CommandResult Save(IEnumerable<SummaryLayoutItem> items, Guid userId)
		{
			// ToDictionary throws if two stored additions share an Id. The lookup is built once,
			// before the loop, from the additions provider.
			var additions = _additions.GetLayouts().ToDictionary(x => x.Id);
			foreach (var item in items)
			{
				CommandResult result;
				// For example, an item that is not installed but whose Id matches a stored
				// addition is saved as an override of that addition, not as a second addition.
				if (item.IsInstalled || additions.ContainsKey(item.Id))
				{
					result = _overrideSummaryLayoutThemesPersister.Save(item, userId);
				}
				else
				{
					result = _additionsSummaryLayoutThemesPersister.Save(item, userId);
				}

				// Any result other than CommandResult.Ok ends the batch, and that failure is
				// returned to the caller.
				if (result != CommandResult.Ok)
				{
					return result;
				}
			}

			return CommandResult.Ok;
		}
	}
}
