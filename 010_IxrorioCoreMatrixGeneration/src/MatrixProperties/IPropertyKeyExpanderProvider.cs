using System.Collections.Generic;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    /// <summary>
    /// Facade that provides relevant PropertyKeyExpander implementations.
    /// </summary>
    public interface IPropertyKeyExpanderProvider
    {
        /// <summary>
        /// Use when no pre-selected Facility rows can be selected. 
        /// </summary>
        /// <param name="specification">Query spec.</param>
        /// <param name="additionalPropertys">List of additional PropertyKeys.</param>
        /// <returns>Expanded list of PropertyKeys.</returns>
        IEnumerable<MetaPropertyKey> GetExpandedProps(IPropertyKeyExpansionContext specification, IEnumerable<MetaPropertyKey> additionalPropertys = null);

        /// <summary>
        /// If there are additional PropertyKeys the mini-grid needs.
        /// </summary>
        /// <param name="selectionContext">FacilityKey to use as a basis for selection.</param>
        /// <param name="additionalPropertys">Additional PropertyKeys to consider.</param>
        /// <param name="minigridMetaParentKey">The mini-grid's PropertyKey.</param>
        IEnumerable<MetaPropertyKey> GetExpandedProps(
            IRenderedDataContext selectionContext,
            IEnumerable<MetaPropertyKey> additionalPropertys,
            MetaParentKey minigridMetaParentKey = null);
    }
}
