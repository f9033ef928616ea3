/*
 * Row state groups used to filter grid data. All is 0, and the other members are spaced ten apart,
 * e.g. Warnings is 30.
 */
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public enum FieldDataRowStateGroup
    {
        All = 0,
        Surveyed = 10,
        Unsurveyed = 20,
        Warnings = 30,
        OpenMaintenance = 40,
        InitiatedMaintenance = 50,
        CompletedMaintenance = 60
    }
}
