/*
 * Facade over a loaded data file that the viewer screens query for columns, property types,
 * descriptors and cell data. Most queries take a DataFileContext, and each has a page-scoped
 * variant for paged views. Per-record queries take a record Guid. It also exposes flags for
 * readings, maintenance and history records, the header content, the path and the dirty state,
 * together with UpdateFrame and Save for writing edits back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Meldemex.Core.Licensing.Contracts;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IFieldDataFacade
    {
        bool HasMaintenanceRecords { get; }
        bool HasReadingRecords { get; }
        bool HasHistoryRecords { get; }
        int Version { get; }
        /// <summary>
        /// Each Reset method takes no columns while its Set counterpart takes an explicit array, so
        /// the implementation decides what a reset context falls back to.
        /// </summary>
        void ResetPageColumns(DataFileContext context);
        void SetPageColumns(DataFileContext context, MatrixProperty[] columns);
        /// <summary>
        /// Page view models are grouped two ways, by Guid and by facility code string.
        /// </summary>
        IDictionary<Guid, PageViewModel[]> ReadingsPageDictionary { get; }
        IDictionary<string, PageViewModel[]> PageViewModelsByFacilityCode { get; }
        DatFileFacilityType[] FacilityTypes { get; }
        FacilityCode DefaultFacilityCode { get; }
        bool IsDirty { get; }
        string DatFilePath { get; }
        Contracts.DataViewer.HeaderFileContent HeaderContent { get; }
        void ResetColumns(DataFileContext context);
        void SetColumns(DataFileContext context, MatrixProperty[] columns);
        bool Save();
        IEnumerable<PageViewModel> GetPageViewModelsByFacilityCode(string facilityCode);
        MatrixProperty[] GetPageColumns(DataFileContext context);
        IDictionary<MatrixProperty, System.Type> GetPagePropertyTypes(DataFileContext context);
        MetaPropertyKey[] MetaPropertyKeysInFramePage(Guid id, DataFileContext context);
        IColumnDescriptorModel[] GetPageColumnDescriptors(DataFileContext context);
        PickListDefinition GetPickList(string pickListName);
        /// <summary>
        /// Edits arrive as an array of FrameUpdate values, so several changes can be applied in one
        /// call.
        /// </summary>
        void UpdateFrame(FrameUpdate[] updates);
        LineDescriptor[] GetLineDescriptors(DataFileContext context);
        MatrixProperty[] GetColumns(DataFileContext context);
        /// <summary>
        /// Cell data comes back as jagged object arrays for the requested keys; separate methods
        /// return readings, history, maintenance and sub-facility data.
        /// </summary>
        object[][] GetReadingsForColumns(MetaPropertyKey[] columns, DataFileContext context);
        object[][] GetHistoryReadingsForColumns(MetaPropertyKey[] columns, DataFileContext context);
        string ModifiedDate(Guid id);
        bool IsReadingsModified(Guid id);
        bool IsMaintenanceModified(Guid id);
        bool IsNewFacility(Guid id);
        IColumnDescriptorModel[] GetColumnDescriptors(DataFileContext context);
        IDictionary<MatrixProperty, System.Type> GetPropertyTypes(DataFileContext context);
        /// <summary>
        /// This returns a string rather than a bool, as does MinMaxRangeValues.
        /// </summary>
        string IsRequiredField(Guid id);
        string MinMaxRangeValues(Guid id);
        object[][] GetMaintenanceForColumns(MetaPropertyKey[] columns, DataFileContext context);
        object[][] GetSubFacilityForColumns(MetaPropertyKey[] columns, DataFileContext context);
        MetaPropertyKey[] MetaPropertyKeysInFrame(Guid id, DataFileContext context);
    }
}
