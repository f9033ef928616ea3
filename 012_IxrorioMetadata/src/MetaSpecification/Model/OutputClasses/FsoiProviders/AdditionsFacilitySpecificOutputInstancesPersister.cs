/*
 * Turns a facility-specific output instance into an addition record, serializes its filter into
 * that record, and stores it through the addition repository, returning the new record's Id.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    using System;
    using Meldemex.Core.Commands;
    using Meldemex.Core.Primitives;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Serialization;

    public class AdditionsFacilitySpecificOutputInstancesPersister : IAdditionsFacilitySpecificOutputInstancesPersister
    {
        private readonly IObjectSerializer _objectSerializer;
        private readonly IFacilitySpecificOutputInstanceAdditionRepository _facilityAdditionRepository;

        public AdditionsFacilitySpecificOutputInstancesPersister(
            IFacilitySpecificOutputInstanceAdditionRepository facilityAdditionRepository,
            IObjectSerializer objectSerializer)
        {
            _facilityAdditionRepository = facilityAdditionRepository;
            _objectSerializer = objectSerializer;
        }

        /// <summary>
        /// The Id in the result is the one that the repository's Create reads back from the
        /// database, not one assigned here. A null userId is stored as NULL. Exceptions from
        /// serialization or the insert propagate, so this method never returns a failed
        /// CommandResult itself.
        /// </summary>
        public CommandResult Save(IFacilitySpecificOutputInstance facilitySpecificOutputInstance, Guid? userId)
        {
            var obj = new FacilitySpecificOutputInstanceAddition
            {
                Name = facilitySpecificOutputInstance.Name,
                Description = facilitySpecificOutputInstance.Description,
                FacilitySpecificOutputId = facilitySpecificOutputInstance.FacilitySpecificOutputId,
                ThemeAccessLevel = facilitySpecificOutputInstance.ThemeAccessLevel,
                UserProfileId = userId,
                IsEmailReport = facilitySpecificOutputInstance.IsEmail
            };

            // The filter object is kept only in serialized form, in the SerializedFilterDefinition
            // column.
            var filterDefinition = _objectSerializer.Serialize(facilitySpecificOutputInstance.Filter);
            obj.SerializedFilterDefinition = filterDefinition;

            return CommandResult.OkWithIds(IdPair.FromSystemId(_facilityAdditionRepository.Create(obj).Id).WrapInEnumerable());
        }
    }
}
