/*
 * Declares filling an IMatrix from a MetaPropertyKey column array and jagged object rows,
 * optionally with a string-and-Guid keyed int table.
 */
using Meldemex.Core.Collections;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixHydrator
    {
        IMatrix Hydrate(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows);

        IMatrix HydrateWithSorts(
            IMatrix matrix,
            MetaPropertyKey[] columns,
            object[][] rows,
            TwoDimHashtable<string, System.Guid, int> sorts);
    }
}
