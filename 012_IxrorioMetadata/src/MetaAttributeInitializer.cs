/*
 * Builds the three attribute layout theme providers inside one transaction boundary, initializes
 * them, then publishes them into the supplied object context under their interfaces. The additions
 * and overrides providers are created first and handed to the combined
 * AttributeLayoutThemesProvider when it is constructed, so that one must be created and
 * initialized after them. CacheKey ties this initializer to the MetaAttributes cache entry.
 */
namespace Ixrorio.Metadata
{
    using Meldemex.Core.Container;
    using Meldemex.Core.Data;
    using Core.Data;
    using Core.DataContext;
    using MetaSpecification.Model.AttributeLayoutThemes;

    public class MetaAttributeInitializer : IMetaAttributeInitializer
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

        public MetaAttributeInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
        }

        public void Initialize(IObjectContext context)
        {
            // Execute runs the lambda with a container c and hands back what it returns, so all
            // three providers leave the boundary together inside one ItemsInitializer.
            var attributeLayoutThemes = _transactionBoundaryFactory.Create().Execute(
                (c, args) =>
                {
                    var additionsAttributeLayoutThemeProvider = c.Get<INewObjectFactory<AdditionsAttributeLayoutThemeProvider>>();
                    var overridesAttributeLayoutThemesProvider = c.Get<INewObjectFactory<OverridesAttributeLayoutThemesProvider>>();
                    var attributeLayoutThemesProvider = c.Get<INewObjectFactory<AttributeLayoutThemesProvider>>();

                    var initializer = new ItemsInitializer();
                    initializer.AdditionsAttributeLayoutThemeProvider = additionsAttributeLayoutThemeProvider.Create();
                    initializer.OverridesAttributeLayoutThemesProvider = overridesAttributeLayoutThemesProvider.Create();
                    // The configuration lambda registers the two providers just created under
                    // their interfaces, so the combined provider is built with these exact
                    // instances.
                    initializer.AttributeLayoutThemesProvider = attributeLayoutThemesProvider.Create(x =>
                    {
                        x.Set<IAdditionsAttributeLayoutThemeProvider>(initializer.AdditionsAttributeLayoutThemeProvider).Set<IOverridesAttributeLayoutThemesProvider>(initializer.OverridesAttributeLayoutThemesProvider);
                    });

                    // Initialization follows creation order: additions, then overrides, then the
                    // combined provider that was given both.
                    initializer.AdditionsAttributeLayoutThemeProvider.Initialize();
                    initializer.OverridesAttributeLayoutThemesProvider.Initialize();
                    initializer.AttributeLayoutThemesProvider.Initialize();

                    return initializer;
                });

            // Publishing happens only after Execute has returned, so the context receives
            // providers that have already been created and initialized.
            context.Set<IAdditionsAttributeLayoutThemeProvider>(attributeLayoutThemes.AdditionsAttributeLayoutThemeProvider);
            context.Set<IOverridesAttributeLayoutThemesProvider>(attributeLayoutThemes.OverridesAttributeLayoutThemesProvider);
            context.Set<IAttributeLayoutThemesProvider>(attributeLayoutThemes.AttributeLayoutThemesProvider);
        }

        public CacheKey CacheKey
        {
            get { return CacheKey.MetaAttributes; }
        }

        /// <summary>
        /// Plain holder that lets the transaction lambda return three concrete providers as one
        /// value.
        /// </summary>
        class ItemsInitializer
        {
            public AdditionsAttributeLayoutThemeProvider AdditionsAttributeLayoutThemeProvider
            {
                get;
                set;
            }

            public OverridesAttributeLayoutThemesProvider OverridesAttributeLayoutThemesProvider
            {
                get;
                set;
            }

            public AttributeLayoutThemesProvider AttributeLayoutThemesProvider
            {
                get;
                set;
            }
        }
    }
}
