/*
 * For the public API template context, picks the location format key of the survey folder that
 * matches the first facility code. That key is returned only when the limited set does not already
 * contain it. Eight survey facility codes are recognised. Any other code, any other context, or a
 * key already present in the limited set yields nothing. The incoming key is never examined, so
 * the result depends only on the context and on the limited set.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class LocationFormatSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            // Every other template context skips the facility checks and falls through to the
            // empty result.
            if (renderedDataContext.PropertyTemplateContext == PropertyTemplateContext.PublicApi)
            {
                // First() needs at least one facility code, and only the first code is compared;
                // later codes never choose a folder.
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.CloseIntervalInspection)
                {
                    // The same pattern repeats for each folder below: the folder's key is returned
                    // only when it is absent from the limited set, and is never returned twice
                    // when it is already there. For example, with the first code
                    // CloseIntervalInspection and a limited set lacking the CIS folder's location
                    // format, the result is exactly that one key.
                    if (!limited.Contains(Wkmk.CISurveyFolder.LocationFormat))
                        return new[] { Wkmk.CISurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.AcCloseIntervalInspection)
                {
                    if (!limited.Contains(Wkmk.ACCISurveyFolder.LocationFormat))
                        return new[] { Wkmk.ACCISurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.AlternatingCurrentCurrentAttenuation)
                {
                    if (!limited.Contains(Wkmk.ACCASurveyFolder.LocationFormat))
                        return new[] { Wkmk.ACCASurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.DirectCurrentVoltageGradient)
                {
                    if (!limited.Contains(Wkmk.DCVGSurveyFolder.LocationFormat))
                        return new[] { Wkmk.DCVGSurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.AlternatingCurrentVoltageGradient)
                {
                    if (!limited.Contains(Wkmk.ACVGSurveyFolder.LocationFormat))
                        return new[] { Wkmk.ACVGSurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.PearsonSurvey)
                {
                    if (!limited.Contains(Wkmk.PearsonSurveyFolder.LocationFormat))
                        return new[] { Wkmk.PearsonSurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.SoilResistivity)
                {
                    if (!limited.Contains(Wkmk.SoilResistivitySurveyFolder.LocationFormat))
                        return new[] { Wkmk.SoilResistivitySurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
                if (renderedDataContext.FacilityCodes.First() == WellKnownFacilityCode.InLineInspection)
                {
                    if (!limited.Contains(Wkmk.InLineSurveyFolder.LocationFormat))
                        return new[] { Wkmk.InLineSurveyFolder.LocationFormat };
                    return Enumerable.Empty<MetaPropertyKey>();
                }
            }
            // Reached for non-public-API contexts and for facility codes matched by no branch
            // above.
            return Enumerable.Empty<MetaPropertyKey>();
        }
    }
}
