/*
 * Supplies the scheduling type settings stored as additions. On the first request, the
 * repository's GetAll is called once and a mapping over its result is kept. Every request then
 * turns that mapping into a new array, so the mapper runs again for each addition on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public class AdditionsMetaSchedulingTypeProvider : IAdditionsMetaSchedulingTypeProvider
    {
        /// <summary>
        /// The Lazy holds the deferred Select query, not the mapped items, so mapped objects are
        /// not shared between calls.
        /// </summary>
        private readonly Lazy<IEnumerable<SchedulingTypeSettingsData>> _additions;
        private readonly IScheduleTypeSettingAdditionToSchedulingTypeSettingsDataMapper _mapper;
        private readonly IScheduleTypeSettingAdditionRepository _scheduleTypeSettingAdditionRepository;

        public AdditionsMetaSchedulingTypeProvider(
            IScheduleTypeSettingAdditionToSchedulingTypeSettingsDataMapper mapper, 
            IScheduleTypeSettingAdditionRepository scheduleTypeSettingAdditionRepository)
        {
            _mapper = mapper;
            _scheduleTypeSettingAdditionRepository = scheduleTypeSettingAdditionRepository;
            // Initialize is only passed in here, so the repository is not touched until
            // GetSchedulingTypeAdditions is first called.
            _additions = new Lazy<IEnumerable<SchedulingTypeSettingsData>>(Initialize);
        }

        public IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypeAdditions()
        {
            // ToArray runs the mapping now and gives the caller a separate array each time.
            return _additions.Value.ToArray();
        }

        private IEnumerable<SchedulingTypeSettingsData> Initialize()
        {
            return _scheduleTypeSettingAdditionRepository.GetAll().Select(MapAddition);
        }

        private SchedulingTypeSettingsData MapAddition(ScheduleTypeSettingAddition scheduleTypeSettingAddition)
        {
            return _mapper.Map(scheduleTypeSettingAddition);
        }
    }
}
