/*
 * Builds a MetaPropertyKey from a LineDescriptor's Table and Field.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata
{
    /// <summary>
    /// Extension methods for LineDescriptors
    /// </summary>

    public static class LineDescriptorExtensions
    {
        public static MetaPropertyKey MetaPropertyKey(this LineDescriptor f)
        {
            // Either part being null gives null instead of a key, so callers must handle a null
            // result.
            if (f.Table == null || f.Field == null)
            {
                return null;
            }

            return new MetaPropertyKey(new MetaParentKey(f.Table), f.Field);
        }
    }
}
