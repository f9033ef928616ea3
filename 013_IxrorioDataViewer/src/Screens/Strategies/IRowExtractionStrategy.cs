/*
 * Strategy contract chosen by facility code that builds matrix rows from a file context through
 * the field data facade.
 */
using System.Collections.Generic;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IRowExtractionStrategy
    {
        bool CanHandle(FacilityCode facilityCode);
        IEnumerable<IMatrixRow> GetRows(DataFileContext dataFileContext, IFieldDataFacade dataFacade);
    }
}
