/*
 * Two sources for a pick list's parent value: one that returns null for every parent, and one that
 * reads the parent property from a matrix scope.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
	public class ParentValueProvider : IParentValueProvider
	{
		public string GetPickListParentValue(MetaPropertyKey parent)
		{
			return null;
		}
	}

	public class MatrixScopePickListParentValueProvider : IParentValueProvider
	{
		private readonly IMatrixScope _scope;

		public MatrixScopePickListParentValueProvider(IMatrixScope scope)
		{
			_scope = scope;
		}

		public string GetPickListParentValue(MetaPropertyKey parent)
		{
			// The direct cast throws InvalidCastException when the stored value is neither a
			// string nor null.
			return (string) _scope.GetValue(parent.ToMatrixProperty());
		}
	}
}
