/*
 * Converts a MatrixOwnerKey to an OwnerKey, wrapping its parent name in a new MetaParentKey.
 */
namespace Ixrorio.Core.Primitives
{
	public static class OwnerKeyExtensions
	{

		public static OwnerKey ToOwnerKey(this MatrixOwnerKey matrixOwnerKey)
		{
			return new OwnerKey(new MetaParentKey(matrixOwnerKey.Parent), matrixOwnerKey.Id);
		}
	}
}
