using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties
{
    /// <summary>
    /// Resolves a pick-list's parent value from the current matrix scope.
    /// </summary>
    public class MatrixScopePickListParentValueProvider : IParentValueProvider
    {
        readonly IMatrixScope _scope;

        public MatrixScopePickListParentValueProvider(IMatrixScope scope)
        {
            _scope = scope;
        }

        public string GetPickListParentValue(MetaPropertyKey parent)
        {
            // Converts the scope value to its string form, so non-string keys are supported.
            return _scope.GetValue(parent.ToMatrixProperty())?.ToString();
        }
    }
}
