/*
 * The three licensable features of the viewer, referred to by name.
 */
using Meldemex.Core.Licensing.Contracts;

namespace Ixrorio.DataViewer.License
{
    public enum DataViewerApplicationFeature
    {
        SVA_READ,
        SVA_EDIT,
        SVA_TSANDM
    }
}
