/*
 * Builds PropertyItem arrays and MetaPropertyKey sequences from facility codes, a template context
 * and an output medium.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System.Collections.Generic;
    using Contracts.Query.PropertySources.Primitives;
    using Core.Primitives;

    public interface IPropertyItemsBuilder
	{
		PropertyItem[] GetItems(IEnumerable<FacilityCode> facilityCodes, PropertyTemplateContext propertyTemplateContext, OutputMedium outputMedium);

		IEnumerable<MetaPropertyKey> GetMetaPropertyKeys(IEnumerable<FacilityCode> facilityCodes, PropertyTemplateContext propertyTemplateContext, OutputMedium outputMedium);

		/// <summary>
		/// Creates a single item from one category, one facility code and one property key, unlike
		/// the collection methods, which take many facility codes.
		/// </summary>
		PropertyItem CreatePropertyItem(PropertyItemCategory category, FacilityCode facilityCode, MetaPropertyKey metaPropertyKey);

        /// <summary>
        /// Takes the same inputs as GetMetaPropertyKeys but yields the keys downstream of the
        /// template context.
        /// </summary>
        IEnumerable<MetaPropertyKey> GetDownstreamMetaPropertyKeys(IEnumerable<FacilityCode> facilityCodes, PropertyTemplateContext propertyTemplateContext, OutputMedium outputMedium);
    }
}
