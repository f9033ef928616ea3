/*
 * Builds a MetaPropertyKey from a MatrixProperty's parent and property, dropping the trait.
 */
namespace Ixrorio.Core.Primitives
{
	public static class MatrixPropertyCoreExtensions
	{

		public static MetaPropertyKey ToMetaPropertyKey(this MatrixProperty matrixProperty)
		{
			return new MetaPropertyKey(new MetaParentKey(matrixProperty.Parent), matrixProperty.Property);
		}
	}
}
