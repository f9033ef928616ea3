using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Query.Bridging.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup
{
    /// <summary>
    /// Hands each loaded theme to every cleaning strategy that can handle it. The strategies keep
    /// the property keys the limiter returns: those the merged metadata of this connection knows.
    /// With no strategy for a theme, the theme stays as loaded.
    /// </summary>
    public class LoadTimeThemeCleaner : ILoadTimeThemeCleaner
    {
        private readonly IEnumerable<ILoadTimeThemeCleanerStrategy> _strategies;
        private readonly Lazy<ISet<MetaPropertyKey>> _knownKeys;

        public LoadTimeThemeCleaner(IEnumerable<ILoadTimeThemeCleanerStrategy> strategies, IFactory<IMetaPropertyProvider> metaPropertyProvider)
        {
            _strategies = strategies;
            _knownKeys = new Lazy<ISet<MetaPropertyKey>>(() => metaPropertyProvider.Create().GetAllMetaPropertyKeys());
        }

        public void Cleanup<T>(T[] themes, IOutputClass[] outputClasses) where T : class
        {
            foreach (var theme in themes) Clean(theme);
        }

        public void CleanupFieldComputerPrompts(PromptItem[] themes)
        {
            foreach (var theme in themes) Clean(theme);
        }

        public BridgeDefinitionData CleanupBridgeDefinitions(BridgeDefinitionData result)
        {
            Clean(result);
            return result;
        }

        public FilterData CleanupFilters(FilterData filterData)
        {
            Clean(filterData);
            return filterData;
        }

        public void CleanupMaps(List<BullhornMapData> maps)
        {
            foreach (var map in maps) Clean(map);
        }

        private void Clean(object theme)
        {
            if (theme == null) return;
            foreach (var strategy in _strategies.Where(x => x.CanHandle(theme)))
            {
                strategy.Clean(theme, (keys, id) => keys.Where(_knownKeys.Value.Contains).ToArray());
            }
        }
    }
}
