using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents the min or max of the count of Survey100_OTD (but for Allegro custom for the ContinousSurvey OTD
    /// and SortAndFilter target.
    /// </summary>
    public class ContinuousSurveyFolderMinMaxCountMetaInfo : IDerivedFieldMetaInfo
    {
        //no mpk because this isn't a modified field
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => null;

        //no dependencies, since this this is only targeted by an aggregate annotation.  The target
        //has to nominate the dependencies.   The only thing we need to know is the meta class of the
        //child and the parent.
        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // An empty array, not null, so callers can enumerate the result without a null check.
            // Invalidation for this aggregate is declared by whichever field it targets, not here.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents the count of Survey100_OTD folder.
    /// </summary>
    public class MaximumPointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        //no mpk because this isn't a modified field
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => null;

        //no dependencies, since this this is only targeted by an aggregate annotation.  The target
        //has to nominate the dependencies.   The only thing we need to know is the meta class of the
        //child and the parent.
        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty on purpose. The maximum is recomputed only through the aggregate annotation
            // that targets it, and that annotation supplies the child and parent meta classes the
            // dependency needs.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents the count of Survey100_OTD folder.
    /// </summary>
    public class MinimumPointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        //no mpk because this isn't a modified field
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => null;

        //no dependencies, since this this is only targeted by an aggregate annotation.  The target
        //has to nominate the dependencies.   The only thing we need to know is the meta class of the
        //child and the parent.
        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty on purpose, like the maximum. Any source change that should refresh the
            // minimum has to be declared on the annotated target, or the stored minimum stays as
            // it is.
            return new IDerivedFieldDependency[] { };
        }
    }

    /// <summary>
    /// Represents the count of Survey100_OTD folder.
    /// </summary>
    public class NumberOfReadingsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        //no mpk because this isn't a modified field
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => null;

        //no dependencies, since this this is only targeted by an aggregate annotation.  The target
        //has to nominate the dependencies.   The only thing we need to know is the meta class of the
        //child and the parent.
        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns no dependencies. The count changes only when the aggregate target nominates
            // dependencies, so a new source of readings must be registered there, not in this
            // class.
            return new IDerivedFieldDependency[] { };
        }
    }
}
