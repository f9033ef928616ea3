/*
 * Strategy contract that derives grid columns and their .NET types from field computer frames.
 * Each strategy is chosen by facility code through CanHandle. Every query takes a ViewRecordType,
 * so readings and maintenance records are handled separately, and the page variants narrow the
 * result with an int page argument.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IColumnExtractionStrategy
    {
        bool CanHandle(FacilityCode facilityCode);
        MatrixProperty[] GetColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, FieldComputerFrame[] frames);
        MatrixProperty[] GetPageColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, FieldComputerFrame[] frames);
        /// <summary>
        /// Maps each column to its .NET type, matching the columns GetColumns returns for the same
        /// arguments.
        /// </summary>
        IDictionary<MatrixProperty, System.Type> GetPropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, FieldComputerFrame[] frames);
        IDictionary<MatrixProperty, System.Type> GetPagePropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, FieldComputerFrame[] frames);
    }
}
