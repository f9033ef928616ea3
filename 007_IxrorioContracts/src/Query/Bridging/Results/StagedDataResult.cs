/*
 * Shapes a staged-data preview as a list of columns and a list of numbered rows; each column pairs
 * an external name with an internal property key. Each row holds its values, an error text and an
 * abort flag. Each value carries its Value and EffectiveValue text, a message, and flags for new,
 * intelligent-key, matched, duplicate-match, rejected, out-of-range and abort.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
	public class StagedDataResult
	{
		public StagedPreviewColumn[] Columns { get; set; }

		public StagedPreviewRow[] Rows { get; set; }
	}

	public class StagedPreviewColumn
	{
		public string External { get; set; }

		public MetaPropertyKey Internal { get; set; }
	}

	public class StagedPreviewRow
	{
		public int RowNumber { get; set; }

		public bool AbortRow { get; set; }

		public StagedPreviewValue[] Values { get; set; }

		public string Error { get; set; }
	}

	public class StagedPreviewValue
	{
		public string Value { get; set; }

		public string EffectiveValue { get; set; }

		public bool IsNew { get; set; }

		public bool IsIntelligentKey { get; set; }

		public bool IsMatched { get; set; }

		public bool IsDuplicateMatch { get; set; }

		public bool IsRejected { get; set; }

		public bool IsOutOfRange { get; set; }

		public string Message { get; set; }

		/// <summary>
		/// A value has its own AbortRow flag, separate from the row's AbortRow, and nothing here
		/// keeps the two in step.
		/// </summary>
		public bool AbortRow { get; set; }
	}
}
