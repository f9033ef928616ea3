/*
 * Selects the matrix columns for a facility that is not a sub-facility from field computer frame
 * data, keyed by matrix property and paired with a column type. All four public lookups pass
 * through GetPropertyTypesInternal: the page variants pass a page number, and the others pass null
 * to cover every page. A column keeps the first frame data entry that maps to its property, and
 * every column type comes out as string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public class FacilityColumnExtractionStrategy : IColumnExtractionStrategy
    {
        public bool CanHandle(FacilityCode facilityCode)
        {
            return !DataViewerFacility.IsSubFacility(facilityCode);
        }

        public MatrixProperty[] GetColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, FieldComputerFrame[] frames)
        {
            return GetPropertyTypesInternal(facilityCode, viewRecordType, null, frames)
                .Keys
                .ToArray();
        }

        public MatrixProperty[] GetPageColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, FieldComputerFrame[] frames)
        {
            return GetPagePropertyTypes(facilityCode, viewRecordType, page, frames)
                .Keys
                .ToArray();
        }

        public IDictionary<MatrixProperty, Type> GetPropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, FieldComputerFrame[] frames)
        {
            return GetPropertyTypesInternal(facilityCode, viewRecordType, null, frames);
        }

        public IDictionary<MatrixProperty, Type> GetPagePropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, FieldComputerFrame[] frames)
        {
            return GetPropertyTypesInternal(facilityCode, viewRecordType, page, frames);
        }

        private IDictionary<MatrixProperty, Type> GetPropertyTypesInternal(FacilityCode facilityCode, ViewRecordType viewRecordType, int? page, FieldComputerFrame[] frames)
        {
            // Null or empty frames give an empty dictionary rather than an error.
            if (frames == null || !frames.Any())
            {
                return new Dictionary<MatrixProperty, Type>();
            }

            // Table name components come from the first frame's version and are applied to every
            // frame.
            var version = frames.First().Version;
            var facilityTableNameComponent = version.GetFacilityTableNameComponent();
            // Readings views leave out the maintenance tables, maintenance views the inspection tables.
            var tableNameComponentFilter = (viewRecordType == ViewRecordType.Readings ? version.GetMaintenanceTableNameComponent() : version.GetInspectionTableNameComponent());
            var columns = new Dictionary<MatrixProperty, Type>();

            // An entry is kept when its facility code equals the facility's token, or when its
            // facility code is empty and its table is the facility table; its table must also not
            // contain the excluded component, and when a page is given its page number must match.
            foreach (var frame in frames)
            {
                // Need to add in distinct here to avoid multiple column entries
                var frameData = frame.FrameData.Where(x => (x.FacilityCode == facilityCode.Token || 
                    string.IsNullOrEmpty(x.FacilityCode) && x.Table == facilityTableNameComponent) &&  !x.Table.Contains(tableNameComponentFilter) && (!page.HasValue ||  x.PageNumber == page.Value)).Distinct().ToArray();

                foreach (var item in frameData)
                {
                    var property = item.MetaPropertyKey().ToMatrixProperty();

                    // Entries from different frames, or different entries, can map to the same
                    // property; the first one added keeps its type.
                    if (!columns.ContainsKey(property))
                    {
                        columns.Add(property, ConvertFrameDataType(item.DataType));
                    }
                }
            }

            return columns;
        }

        private Type ConvertFrameDataType(string dataType)
        {
            // The data type is not consulted; every column is typed as string.
            return typeof(string);
        }
    }
}
