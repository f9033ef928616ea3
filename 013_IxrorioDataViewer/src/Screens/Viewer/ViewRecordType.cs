/*
 * Separates readings records from maintenance records.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public enum ViewRecordType
    {
        Readings,
        Maintenance
    }
}
