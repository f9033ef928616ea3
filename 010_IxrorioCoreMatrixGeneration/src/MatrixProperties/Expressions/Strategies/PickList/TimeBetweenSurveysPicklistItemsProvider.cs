/*
 * Turns the time-between-surveys metadata entries into pick-list items. Each item is keyed by the
 * entry id, and its display is the friendly name the value provider builds from the entry's
 * interval unit and amount. A new metadata provider is created from the factory on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.PickLists;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaScheduling;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class TimeBetweenSurveysPicklistItemsProvider : ITimeBetweenSurveysPicklistItemsProvider
    {
        private readonly IFactory<IMetaTimeBetweenSurveysProvider> _metaTimeBetweenSurveysProvider;
        private readonly ITimeBetweenSurveysValueProvider _timeBetweenSurveysValueProvider;

        public TimeBetweenSurveysPicklistItemsProvider(IFactory<IMetaTimeBetweenSurveysProvider> metaTimeBetweenSurveysProvider, ITimeBetweenSurveysValueProvider timeBetweenSurveysValueProvider)
        {
            _metaTimeBetweenSurveysProvider = metaTimeBetweenSurveysProvider;
            _timeBetweenSurveysValueProvider = timeBetweenSurveysValueProvider;
        }
        public IEnumerable<PickListItem> GetTimeBetweenSurveysPicklistItems()
        {

            // Each entry is cloned by its properties before being read. The metadata call happens
            // now, but the cloning and naming are deferred and repeat on every enumeration of the
            // result.
            var pickListForAllDefaultFacilityTypes = _metaTimeBetweenSurveysProvider.Create().GetTimeBetweenSurveys()
                .Select(tbs => tbs.CloneObjectBasedOnProperties()).Select(x =>
                {
                    var name = _timeBetweenSurveysValueProvider.GetFriendlyNameFor(x.TimeBetweenSurveysUnit,
                        x.TimeBetweenSurveys);
                    return new PickListItem(x.Id.ToString(), name);
                });

            return pickListForAllDefaultFacilityTypes;
        }
    }
}
