using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    /// <summary>
    /// The facility types the customer added and did not delete, read on each call under
    /// ReadUncommitted, as the module additions are.
    /// </summary>
    public class AdditionsMetaFacilityProvider : IAdditionsMetaFacilityProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;
        private readonly IFacilityAdditionToFacilityTypeDataMapper _mapper;

        public AdditionsMetaFacilityProvider(IFactory<ITransactionBoundary> transactionFactory, IFacilityAdditionToFacilityTypeDataMapper mapper)
        {
            _transactionFactory = transactionFactory;
            _mapper = mapper;
        }

        public IEnumerable<FacilityTypeData> GetFacilityTypesData()
        {
            return _transactionFactory
                .Create()
                .Execute((c, t) => c.Get<IFacilityAdditionRepository>().GetNotDeleted(), IsolationLevel.ReadUncommitted)
                .Select(x => _mapper.Map(x)).ToArray();
        }
    }
}
