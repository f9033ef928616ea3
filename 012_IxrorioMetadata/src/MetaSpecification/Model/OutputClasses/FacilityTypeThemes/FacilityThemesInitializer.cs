/*
 * Builds the merged facility themes provider inside a transaction boundary and stores it in the
 * meta context as IFacilityThemesProvider. Calling GetAllFacilityTypeThemes before returning
 * forces the lazy merge, and with it the repository reads of the addition and override providers,
 * to run while the boundary is open rather than on a later first query.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public class FacilityThemesInitializer : IMetaContextInitializer
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

        public FacilityThemesInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
        }

        public void Initialize(IObjectContext context)
        {
            var facilitiesProvider = _transactionBoundaryFactory.Create().Execute(
                (c, args) =>
                {
                    var p = c.Get<INewObjectFactory<FacilityThemesProvider>>().Create();
                    p.GetAllFacilityTypeThemes();
                    return p;
                });
             
            context.Set<IFacilityThemesProvider>(facilitiesProvider);
        }

        public CacheKey CacheKey
        {
            // This is the key that FacilityThemesUpdateProvider expires after a successful save.
            get { return CacheKey.FacilityThemes; }
        }
    }
}
