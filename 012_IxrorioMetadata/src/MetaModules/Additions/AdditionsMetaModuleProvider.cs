/*
 * Loads every stored module addition inside a freshly created transaction and maps each one to
 * ModuleData. The repository comes from the first argument the transaction passes to the callback,
 * and the read runs under ReadUncommitted.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaFacilities.Additions;

namespace Ixrorio.Metadata.MetaModules.Additions
{
    [ExcludeFromScan]
    public class AdditionsMetaModuleProvider : IAdditionsMetaModuleProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;
        private readonly IFactory<IModuleAdditionToModuleDataMapper> _mapper;

        public AdditionsMetaModuleProvider(IFactory<ITransactionBoundary> transactionFactory, IFactory<IModuleAdditionToModuleDataMapper> mapper)
        {
            _transactionFactory = transactionFactory;
            _mapper = mapper;
        }

        public IEnumerable<ModuleData> GetModulesData()
        {
            // The repository query runs inside Execute, and mapping happens after it returns.
            // ToArray forces the mapping, so callers get a filled array rather than a deferred
            // sequence.
            return _transactionFactory
                       .Create()
                       .Execute(
                           (c, t) =>
                           c.Get<IModuleAdditionRepository>()
                                 .GetAll(),
                           IsolationLevel.ReadUncommitted)
                       .Select(Map).ToArray();
        }

        private ModuleData Map(ModuleAddition moduleAddition)
        {
            // A new mapper instance is created from the factory for every addition.
            return _mapper.Create().Map(moduleAddition);
        }
    }
}
