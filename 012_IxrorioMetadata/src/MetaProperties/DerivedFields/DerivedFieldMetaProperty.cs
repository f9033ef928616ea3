using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents a derived field's invalidation rules.
    /// </summary>
    public class OtherRoutesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityOtherRoutes;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies are declared for other routes, so a change to another field never
            // marks this facility value stale through this meta info. Recalculation must be
            // triggered some other way.
            return new DerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents an aggregate value used by the delinquency report to calculate the active ranges of the
    /// facility inspections.
    /// </summary>
    public class DelinquencyReportActiveRangesMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// This field is used only internally and case "SortAndFilter".
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // This value has a null key and no dependencies, so the invalidation rules never reach
            // it directly. It is only produced for the delinquency report's internal and
            // sort-and-filter use.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents an aggregate value used by the delinquency report to calculate the active ranges of the
    /// facility inspections.
    /// </summary>
    public class DelinquencyReportDefinedActiveRangesMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// This field is used only internally and case "SortAndFilter".
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Same contract as the active ranges info: null key and an empty array. Refreshing the
            // defined active ranges depends on whatever builds the delinquency report, not on
            // field changes.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents an aggregate value used by the delinquency report to calculate the active ranges of the
    /// facility inspections.
    /// </summary>
    public class DelinquencyReportDefinedPipelineActiveRangesMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// This field is used only internally and case "SortAndFilter".
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty dependency list. The pipeline-level defined ranges are not tied to any source
            // key here, so editing a pipeline field does not by itself invalidate this value.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents an aggregate value used by the delinquency report to calculate the active ranges of the
    /// facility inspections.
    /// </summary>
    public class DelinquencyReportEarliestExpectedSurveyDateMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// This field is used only internally and case "SortAndFilter".
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies, so the earliest expected survey date is never invalidated through
            // this contract. Callers that need it fresh have to recompute it as part of the
            // report.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents an aggregate value used by the delinquency report to calculate the active ranges of the
    /// facility inspections.
    /// </summary>
    public class DelinquencyReportSchedulingParametersMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// This field is used only internally and case "SortAndFilter".
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty array returned for the report's scheduling parameters. Because the key is
            // null, nothing can name this field as a source, and nothing can invalidate it.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Scheduling parameter used only internally by OTD Facility.DelinquentDate and Facility.DueDate.
    /// </summary>
    public class SchedulingParametersMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        /// <remarks>
        /// This field is used only internally in Version1OtdJsonDataset.
        /// </remarks>
        public MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies. These scheduling parameters only feed the due and delinquent date
            // calculations internally, and they carry no key of their own to track.
            return new IDerivedFieldDependency[] { };
        }
    }
}
