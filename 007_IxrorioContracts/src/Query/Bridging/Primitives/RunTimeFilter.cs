using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
	// represents a run-time filter object that will be
	// applied to a data query
	public class RunTimeFilter
	{
		/// <summary>
		/// Filter taken from the query definition, kept apart from the per-data-item filters
		/// applied at run time.
		/// </summary>
		public FilterData DefinitionFilter { get; set; }

		/// <summary>
		/// Holds one entry per data item that carries its own run-time filter; may be null when no
		/// item-level filters are set.
		/// </summary>
		public DataItemRunTimeFilter[] DataItemRunTimeFilters { get; set; }

		/// <summary>
		/// Pairs a data item id with the filter applied to that item only.
		/// </summary>
		public class DataItemRunTimeFilter
		{
			public System.Guid DataItemId { get; set; }
			public FilterData RunTimeFilter { get; set; }
		}
	}
}
