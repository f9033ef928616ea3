// ReSharper disable CheckNamespace
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{

    /// <summary>
    /// Carries what EditViewModel reads when it is built and initialized: the property keys, the
    /// read-only keys, and the row being edited.
    /// </summary>
    public class EditContext
    {
        public MetaPropertyKey[] MetaPropertyKeys { get; set; }

        public MetaPropertyKey[] ReadOnlyProperties { get; set; }

        public MatrixDynamicRow BindingRow { get; set; }
    }
}
