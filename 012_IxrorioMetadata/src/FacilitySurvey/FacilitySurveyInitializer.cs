/*
 * Builds the facility survey folder provider for the FacilitySurvey cache entry. Inside a
 * transaction boundary, it resolves a FacilitySurveyFolderProvider registered as its own
 * implementation and loads its records. It then stores the provider in the object context under
 * IFacilitySurveyFolderProvider.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public class FacilitySurveyInitializer : IFacilitySurveyInitializer
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

        public FacilitySurveyInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
        }

        public CacheKey CacheKey => CacheKey.FacilitySurvey;

        public void Initialize(IObjectContext context)
        {
            var provider = _transactionBoundaryFactory.Create().Execute(
                (c, args) =>
                {
                    var ds = c.Get<FacilitySurveyFolderProvider>(x => x.Set<FacilitySurveyFolderProvider, FacilitySurveyFolderProvider>());
                    ds.GetSurveyFolderRecords();
                    return ds;
                });
            // The provider is set on the context only after Execute has returned it with
            // GetSurveyFolderRecords already called.
            context.Set<IFacilitySurveyFolderProvider>(provider);
        }
    }
}
