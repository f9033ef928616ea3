using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Serialization;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
    /// <summary>
    /// The added facility-specific outputs from their repository, each with its facility codes
    /// read back from the serialized form they are stored (and looked up) in.
    /// </summary>
    public class FacilitySpecificOutputAdditionProvider : IFacilitySpecificOutputAdditionProvider
    {
        private readonly IFacilitySpecificOutputAdditionRepository _repository;
        private readonly IObjectSerializer _objectSerializer;

        public FacilitySpecificOutputAdditionProvider(IFacilitySpecificOutputAdditionRepository repository, IObjectSerializer objectSerializer)
        {
            _repository = repository;
            _objectSerializer = objectSerializer;
        }

        public IEnumerable<FacilitySpecificOutputAddition> GetAdditions()
        {
            return WithCodes(_repository.GetAll());
        }

        /// <summary>
        /// The additions stored for exactly this one facility code.
        /// </summary>
        public FacilitySpecificOutputAddition[] GetAdditionsFor(string facilityCode)
        {
            return WithCodes(_repository.GetBySerializedFacilityCodes(Serialize(new[] { facilityCode })));
        }

        /// <summary>
        /// The addition stored for exactly this set of facility codes; null when there is none.
        /// </summary>
        public FacilitySpecificOutputAddition GetModuleReportFSO(string[] facilityCodes)
        {
            return WithCodes(_repository.GetBySerializedFacilityCodes(Serialize(facilityCodes))).FirstOrDefault();
        }

        private string Serialize(IEnumerable<string> facilityCodes)
        {
            return _objectSerializer.Serialize(facilityCodes.Select(x => new FacilityCodeToken { Token = x }).ToArray());
        }

        private FacilitySpecificOutputAddition[] WithCodes(FacilitySpecificOutputAddition[] additions)
        {
            foreach (var addition in additions.Where(x => x.SerializedFacilityCodes != null))
            {
                addition.AddFacilityCodes(_objectSerializer.Deserialize<FacilityCodeToken[]>(addition.SerializedFacilityCodes));
            }
            return additions;
        }
    }
}
