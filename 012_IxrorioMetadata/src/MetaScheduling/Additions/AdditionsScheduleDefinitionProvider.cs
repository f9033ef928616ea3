/*
 * Supplies the schedule definitions stored as additions. ScheduleDefinitionDataForQuery is the
 * stored row the repository returns. On the first request, GetAll is called once and a Select over
 * its rows is kept. Each request turns that Select into a new array, so the mapper runs again for
 * every row on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A stored entity with a schedule name, an optional right-of-way flag and the related schedule
    /// type setting ids held as one string. The mapper converts it into ScheduleDefinitionData.
    /// </summary>
    public class ScheduleDefinitionDataForQuery : Core.Domain.Entity, Core.Domain.IAggregateRoot
    {
        public virtual String ScheduleName { get; set; }
        public virtual bool? ScheduleByRightOfWay { get; set; }
        public virtual String ScheduleTypeSettingIdList { get; set; }
    }

    public class AdditionsScheduleDefinitionProvider : IAdditionsScheduleDefinitionProvider
    {
        private readonly IScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper _mapper;
        private readonly IScheduleDefinitionDataForQueryRepository _scheduleDefinitionDataForQueryRepository;
        /// <summary>
        /// The Lazy caches only the deferred query built over GetAll's result, not the mapped
        /// definitions.
        /// </summary>
        private readonly Lazy<IEnumerable<ScheduleDefinitionData>> _additions;

        public AdditionsScheduleDefinitionProvider(
            IScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper mapper,
            IScheduleDefinitionDataForQueryRepository scheduleDefinitionDataForQueryRepository)
        {
            _mapper = mapper;
            _scheduleDefinitionDataForQueryRepository = scheduleDefinitionDataForQueryRepository;
            // Initialize runs on the first GetScheduleDefinitionAdditions call, not when the
            // provider is built.
            _additions = new Lazy<IEnumerable<ScheduleDefinitionData>>(Initialize);
        }

        public IEnumerable<ScheduleDefinitionData> GetScheduleDefinitionAdditions()
        {
            // ToArray runs the mapping now and gives each caller a fresh array of newly mapped
            // definitions.
            return _additions.Value.ToArray();
        }

        private IEnumerable<ScheduleDefinitionData> Initialize()
        {
            return _scheduleDefinitionDataForQueryRepository.GetAll().Select(MapAdditions);
        }

        private ScheduleDefinitionData MapAdditions(ScheduleDefinitionDataForQuery scheduleDefinitionDataForQuery)
        {
            return _mapper.Map(scheduleDefinitionDataForQuery);
        }
    }
}
