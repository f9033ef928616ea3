/*
 * Implements the pick-list parent lookup without any data source, so every parent value requested
 * comes back null.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties {
    public class ParentValueProvider : IParentValueProvider
    {
        public string GetPickListParentValue(MetaPropertyKey parent)
        {
            return null;
        }
    }
}
