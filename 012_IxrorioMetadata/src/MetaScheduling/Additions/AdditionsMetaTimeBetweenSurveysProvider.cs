/*
 * Supplies the time-between-surveys settings stored as additions. On the first request, the
 * repository's GetAll is called once and a Select over its result is kept. Each request enumerates
 * that Select into a new array, so every addition passes through the mapper again on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public class AdditionsMetaTimeBetweenSurveysProvider : IAdditionsMetaTimeBetweenSurveysProvider
    {
        /// <summary>
        /// The cached value is a deferred query, so mapped TimeBetweenSurveysData objects are new
        /// on each call rather than shared.
        /// </summary>
        private readonly Lazy<IEnumerable<TimeBetweenSurveysData>> _additions;
        private readonly ITimeBetweenSurveysSettingAdditionToTimeBetweenSurveysDataMapper _mapper;
        private readonly ITimeBetweenSurveysSettingAdditionRepository _timeBetweenSurveysSettingAdditionRepository;

        public AdditionsMetaTimeBetweenSurveysProvider(
            ITimeBetweenSurveysSettingAdditionToTimeBetweenSurveysDataMapper mapper, 
            ITimeBetweenSurveysSettingAdditionRepository timeBetweenSurveysSettingAdditionRepository)
        {
            _mapper = mapper;
            _timeBetweenSurveysSettingAdditionRepository = timeBetweenSurveysSettingAdditionRepository;
            // No repository access happens in the constructor; Initialize runs on the first
            // GetTimeBetweenSurveys call.
            _additions = new Lazy<IEnumerable<TimeBetweenSurveysData>>(Initialize);
        }

        public IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveys()
        {
            // ToArray forces the mapping and hands the caller its own array.
            return _additions.Value.ToArray();
        }

        private IEnumerable<TimeBetweenSurveysData> Initialize()
        {
            return _timeBetweenSurveysSettingAdditionRepository.GetAll().Select(MapAddition);
        }

        private TimeBetweenSurveysData MapAddition(TimeBetweenSurveysSettingAddition timeBetweenSurveysDataForQuery)
        {
            return _mapper.Map(timeBetweenSurveysDataForQuery);
        }
    }
}
