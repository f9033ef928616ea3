/*
 * Loads every layout theme override once, on the first GetLayouts call, and returns the same
 * cached array after that. Each override's content is deserialized into layout properties and its
 * settings into paper settings, and the override is marked as an override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    [ExcludeFromScan]
    public class LayoutOverridesProvider : ILayoutOverridesProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;
        private readonly IObjectSerializer _serializer;
        private readonly Lazy<LayoutThemeOverride[]> _layoutThemes;

        public LayoutOverridesProvider(IFactory<ITransactionBoundary> transactionFactory, IObjectSerializer serializer)
        {
            _transactionFactory = transactionFactory;
            _serializer = serializer;
            // Defers the database read until GetLayouts is first called.
            _layoutThemes = new Lazy<LayoutThemeOverride[]>(Initialize);
        }
        public IEnumerable<LayoutThemeOverride> GetLayouts()
        {
            return _layoutThemes.Value;
        }

        /// <summary>
        /// Calling this directly re-reads the repository and returns a new array without touching
        /// the cached one.
        /// </summary>
        public LayoutThemeOverride[] Initialize()
        {
            var layoutThemes = _transactionFactory
                .Create()
                .Execute((c, a) => c.Get<IBulkLayoutThemeOverrideRepository>().GetAll(), IsolationLevel.ReadUncommitted);

            // Content is deserialized with a freshly constructed ObjectSerializer, while settings
            // use the injected serializer.
            IObjectSerializer serializer = new ObjectSerializer();
            foreach (var theme in layoutThemes)
            {
                var themeContents = serializer.Deserialize<LayoutContent[]>(theme.SerializedContent);
                theme.AddProperties(themeContents.ToArray());
                // A theme without stored settings keeps Settings as null instead of being
                // deserialized.
                theme.Settings = theme.SerializedSettings != null ? _serializer.Deserialize<PaperSettings>(theme.SerializedSettings) : null;
                theme.IsOverride = true;
            }
            return layoutThemes;
        }
    }
}
