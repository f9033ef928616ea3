/*
 * Creates the three scheduling providers, initializes each of them inside one transaction
 * boundary, and then registers them in the object context under their interfaces. The boundary
 * factory produces the boundary that runs the delegate. The delegate resolves one factory per
 * provider from the container it is given and returns all three in a private holder. The CacheKey
 * property ties this initializer to the MetaScheduling cache entry.
 */
namespace Ixrorio.Metadata
{
    using Meldemex.Core;
    using Meldemex.Core.Container;
    using Meldemex.Core.Data;
    using Ixrorio.Core.Data;
    using Ixrorio.Core.DataContext;
    using Ixrorio.Metadata.MetaScheduling;

    public class MetaSchedulingInitializer : IMetaSchedulingInitializer
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

        public MetaSchedulingInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
        }

        public CacheKey CacheKey { get { return CacheKey.MetaScheduling; } }

        public void Initialize(IObjectContext context)
        {
            // The providers are created and initialized inside the delegate so that this work uses
            // the container and transaction the boundary supplies. The value Execute returns is
            // the holder built here.
            var initialized = _transactionBoundaryFactory.Create().Execute(delegate(IContainer c, TransactionArgs args)
            {
                var mstpFactory  = c.Get<INewObjectFactory<MetaSchedulingTypeProvider>>();
                var mtbsp  = c.Get<INewObjectFactory<MetaTimeBetweenSurveysProvider>>();
                var hlssp = c.Get<INewObjectFactory<HierarchyLevelScheduleSettingProvider>>();
                var items = new ItemsInitializer
                {
                    MetaSchedulingTypeProvider = mstpFactory.Create(),
                    MetaTimeBetweenSurveysProvider = mtbsp.Create(),
                    HierarchyLevelScheduleSettingProvider = hlssp.Create()
                };

                // Each provider is initialized before the delegate returns, so the context only
                // ever receives providers that have completed Initialize.
                items.MetaSchedulingTypeProvider.Initialize();
                items.MetaTimeBetweenSurveysProvider.Initialize();
                items.HierarchyLevelScheduleSettingProvider.Initialize();

                return items;
            });

            // Registration runs only after Execute returns; if Execute throws, nothing is set on
            // the context.
            context.Set<IMetaSchedulingTypeProvider>(initialized.MetaSchedulingTypeProvider);
            context.Set<IMetaTimeBetweenSurveysProvider>(initialized.MetaTimeBetweenSurveysProvider);   
            context.Set<IHierarchyLevelScheduleSettingProvider>(initialized.HierarchyLevelScheduleSettingProvider);          
        }   

        /// <summary>
        /// The holder lets three providers leave the delegate as a single return value. It keeps
        /// their concrete types, and the context receives them under their interfaces.
        /// </summary>
        private class ItemsInitializer
        {
            public MetaSchedulingTypeProvider MetaSchedulingTypeProvider { get; set; }

            public MetaTimeBetweenSurveysProvider MetaTimeBetweenSurveysProvider { get; set; }

            public HierarchyLevelScheduleSettingProvider HierarchyLevelScheduleSettingProvider { get; set; }
        }
    }
}
