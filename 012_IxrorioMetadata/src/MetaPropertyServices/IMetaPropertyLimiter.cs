namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System.Collections.Generic;
    using Core.Primitives;

    /// <summary>
    /// Limits MetaPropertyKeys to based on a root PropertyTemplateContext and a desired PropertyTemplateContext
    /// </summary>
    public interface IMetaPropertyLimiter
    {
        /// <summary>
        /// Limits the MetaPropertyKeys
        /// </summary>
        /// <param name="propertyTemplateContext">The root PropertyTemplateContext</param>
        /// <param name="outputMedium">The desired OutputMedium</param>
        /// <param name="facilityCodes">The facility codes to evaluate limits against</param>
        /// <param name="metaPropertyKeys">The MetaPropertyKeys to limit</param>
        /// <param name="ignoreAvailableInXCheckDuringLimiter">Ignores availability.</param>
        IEnumerable<MetaPropertyKey> LimitMetaPropertyKeys(PropertyTemplateContext propertyTemplateContext, OutputMedium outputMedium, IEnumerable<FacilityCode> facilityCodes, IEnumerable<MetaPropertyKey> metaPropertyKeys,
            bool ignoreAvailableInXCheckDuringLimiter = false);

        /// <summary>
        /// Gets descendant parents of the root PropertyTemplateContext
        /// </summary>
        /// <param name="propertyTemplateContext">The root PropertyTemplateContext</param>
        /// <param name="facilityCodes">Facility codes to evaluate limits against</param>
        /// <returns>IEnumerable of descendant MetaParentKeys</returns>
        IEnumerable<MetaParentKey> GetLimitedParents(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes);

        /// <summary>
        /// Gets parents for allowed downstream relationships 
        /// </summary>
        /// <param name="propertyTemplateContext">The current context</param>
        /// <param name="facilityCodes">List of facility codes to get downstream parents for</param>
        /// <returns>IEnumerable of downstream MetaParentKeys</returns>
        IEnumerable<MetaParentKey> GetDownstreamParents(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes);

        /// <summary>
        /// Limits the MetaPropertyKeys to ones only that can be only downstream of the given PropertyTemplateContext
        /// </summary>
        /// <param name="propertyTemplateContext">The current context</param>
        /// <param name="outputMedium">The current OutputMedium</param>
        /// <param name="facilityCodes">The facility codes to evaluate </param>
        /// <param name="metaPropertyKeys">The MetaPropertyKeys to limit</param>
        /// <param name="ignoreAvailableInXCheckDuringLimiter">Ignores availability.</param>
        /// <returns>Limited MetaPropertyKeys</returns>
        IEnumerable<MetaPropertyKey> DownstreamMetaPropertyKeys(PropertyTemplateContext propertyTemplateContext, OutputMedium outputMedium, IEnumerable<FacilityCode> facilityCodes, IEnumerable<MetaPropertyKey> metaPropertyKeys,
            bool ignoreAvailableInXCheckDuringLimiter = false);
    }
}
