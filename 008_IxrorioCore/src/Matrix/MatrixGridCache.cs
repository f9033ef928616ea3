/*
 * Adds nothing to ContextCache; it only serves as IMatrixGridCache.
 */
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Cache;

namespace Ixrorio.Core.Matrix
{
	[ExcludeFromScan]
	public class MatrixGridCache : ContextCache, IMatrixGridCache
	{
	}
}
