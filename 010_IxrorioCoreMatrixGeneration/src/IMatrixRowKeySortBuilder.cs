/*
 * Builds a sort record for each matrix row from a two-level table of sort name, row Guid and
 * integer value. The row's position picks a Guid from the sort0 entries, and that Guid then looks
 * up sort0 and any of sort1 to sort4 that exist.
 */
using System.Linq;
using Meldemex.Core.Collections;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
	public interface IMatrixRowKeySortBuilder
	{
		MatrixRowKeySort GetMatrixRowKeySort(MatrixRowKey rowKey, int index);
	}

	public class MatrixRowKeySortBuilder : IMatrixRowKeySortBuilder
	{
		private readonly TwoDimHashtable<string, System.Guid, int> _sorts;
		/// <summary>
		/// Holds the Guids under sort0 in the order the table yields them, and a row index selects
		/// from this array. It is null when the table or its sort0 entry is missing.
		/// </summary>
		private readonly System.Guid[] _defaultSorts;

		public MatrixRowKeySortBuilder(TwoDimHashtable<string, System.Guid, int> sorts)
		{
			_sorts = sorts;
			_defaultSorts = (sorts == null || !_sorts.ContainsKey("sort0")) ? null : sorts.GetSecondLevelKeys("sort0").ToArray();
		}

		public MatrixRowKeySort GetMatrixRowKeySort(MatrixRowKey rowKey, int index)
		{
			if (_sorts == null || !_sorts.ContainsKey("sort0"))
			{
				return default(MatrixRowKeySort);
			}

			// Example: index 2 takes the third Guid listed under sort0, and an index past the
			// array's end throws.
			var id = _defaultSorts[index];
			var sort0 = _sorts["sort0", id];
			
			int? sort1 = GetSortValue(_sorts, "sort1", id);
			int? sort2 = GetSortValue(_sorts, "sort2", id);
			int? sort3 = GetSortValue(_sorts, "sort3", id);
			int? sort4 = GetSortValue(_sorts, "sort4", id);

			return new MatrixRowKeySort(rowKey, sort0, sort1, sort2, sort3, sort4);
		}

		/// <summary>
		/// Returns null only when a whole sort name is absent, so sort1 to sort4 are optional for
		/// the table as a whole, not for each row.
		/// </summary>
		private static int? GetSortValue(TwoDimHashtable<string, System.Guid, int> sorts, string sortName, System.Guid idKey)
		{
			if (!sorts.ContainsKey(sortName))
			{
				return default(int?);
			}

			return sorts[sortName, idKey];
		}
	}
}
