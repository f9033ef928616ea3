using Meldemex.Core.Collections;

namespace Ixrorio.Core.Matrix
{
	/// <summary>
	/// The cache shared by the matrices of one grid, one value per type.
	/// </summary>
	public interface IMatrixGridCache : IContextCache
	{
	}
}
