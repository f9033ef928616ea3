/*
 * Contract producing the property keys for a template context, an output medium and a set of
 * facility codes.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System;
    using System.Collections.Generic;
    using MetaProperties;
    using Core.Primitives;

    /// <summary>
    /// Interface for getting Meta Property Keys
    /// </summary>
    public interface ILimitedMetaPropertyKeyProvider
    {
        /// <summary>
        /// The predicate defaults to null; when supplied it takes an IMetaPropertyProvider and a
        /// MetaPropertyKey and returns a bool.
        /// </summary>
        IEnumerable<MetaPropertyKey> GetProperties(PropertyTemplateContext templateContext,
                                  OutputMedium outputMedium,
                                  IEnumerable<FacilityCode> facilityCodes,
                                  Func<IMetaPropertyProvider, MetaPropertyKey, bool> predicate = null);
    }
}
