using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
    /// <summary>
    /// The added facility-specific outputs from their repository, each with its facility codes
    /// read back from the serialized form they are stored (and looked up) in. Each read runs in a
    /// transaction of its own, as the other providers of a connection read.
    /// </summary>
    public class FacilitySpecificOutputAdditionProvider : IFacilitySpecificOutputAdditionProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;
        private readonly IObjectSerializer _objectSerializer;

        public FacilitySpecificOutputAdditionProvider(IFactory<ITransactionBoundary> transactionFactory, IObjectSerializer objectSerializer)
        {
            _transactionFactory = transactionFactory;
            _objectSerializer = objectSerializer;
        }

        public IEnumerable<FacilitySpecificOutputAddition> GetAdditions()
        {
            return WithCodes(Read(x => x.GetAll()));
        }

        /// <summary>
        /// The additions stored for exactly this one facility code.
        /// </summary>
        public FacilitySpecificOutputAddition[] GetAdditionsFor(string facilityCode)
        {
            return WithCodes(Read(x => x.GetBySerializedFacilityCodes(Serialize(new[] { facilityCode }))));
        }

        /// <summary>
        /// The addition stored for exactly this set of facility codes; null when there is none.
        /// </summary>
        public FacilitySpecificOutputAddition GetModuleReportFSO(string[] facilityCodes)
        {
            return WithCodes(Read(x => x.GetBySerializedFacilityCodes(Serialize(facilityCodes)))).FirstOrDefault();
        }

        private FacilitySpecificOutputAddition[] Read(Func<IFacilitySpecificOutputAdditionRepository, FacilitySpecificOutputAddition[]> read)
        {
            return _transactionFactory.Create().Execute((c, a) => read(c.Get<IFacilitySpecificOutputAdditionRepository>()), IsolationLevel.ReadUncommitted);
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
