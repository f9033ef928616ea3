/*
 * Loads every graph theme override from the repository once, on first request, and keeps the
 * result for the life of this instance. The lazy field runs Initialize, which reads all overrides
 * inside a read-uncommitted transaction. For each override it deserializes the stored band array,
 * attaches the bands and marks the entity as an override. Later calls to GetLayouts return that
 * same sequence, so overrides saved after the first call are not picked up by this instance.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Graphs;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using System;
using System.Data;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	[ExcludeFromScan]
	public class OverridesGraphLayoutThemesProvider : IOverridesGraphLayoutThemesProvider
	{
		private readonly IFactory<ITransactionBoundary> _transactionFactory;
		private readonly IObjectSerializer _serializer;
		/// <summary>
		/// With the default Lazy mode, concurrent first calls run Initialize only once and share
		/// its result.
		/// </summary>
		private readonly Lazy<IEnumerable<GraphThemeOverride>> _layoutThemes;

		public OverridesGraphLayoutThemesProvider(
			IFactory<ITransactionBoundary> transactionFactory,
			IObjectSerializer serializer)
		{
			_transactionFactory = transactionFactory;
			_serializer = serializer;
			_layoutThemes = new Lazy<IEnumerable<GraphThemeOverride>>(Initialize);
		}

		public IEnumerable<GraphThemeOverride> GetLayouts()
		{
			return _layoutThemes.Value;
		}

		private IEnumerable<GraphThemeOverride> Initialize()
		{
			var overrides = _transactionFactory.Create()
				.Execute((c, a) => c.Get<IGraphThemeOverrideRepository>().GetAll(), IsolationLevel.ReadUncommitted);

			foreach (var graphThemeOverride in overrides)
			{
				// SerializedContent holds the bands as a serialized GraphBand array, which is
				// turned back into objects here.
				var graphBands = _serializer.Deserialize<GraphBand[]>(graphThemeOverride.SerializedContent);
				graphThemeOverride.AddBands(graphBands);
				graphThemeOverride.IsOverride = true;
			}

			// Returns the repository's own collection, holding the entities changed in the loop
			// above.
			return overrides;
		}
	}
}
