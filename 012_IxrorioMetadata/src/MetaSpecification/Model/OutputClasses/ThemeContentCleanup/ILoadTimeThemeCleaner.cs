/*
 * Tidies theme content at load time through two contracts. One is a cleaner with one method per
 * kind of theme content; the other is a strategy that reports through CanHandle whether it accepts
 * an object before cleaning it.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Bridging.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup
{
    public interface ILoadTimeThemeCleaner
    {
        void Cleanup<T>(T[] themes, IOutputClass[] outputClasses) where T : class;

        void CleanupFieldComputerPrompts(PromptItem[] themes);

        BridgeDefinitionData CleanupBridgeDefinitions(BridgeDefinitionData result);

        FilterData CleanupFilters(FilterData filterData);
        void CleanupMaps(List<BullhornMapData> maps);
    }

    public interface ILoadTimeThemeCleanerStrategy
    {
        bool CanHandle(object theme);

        /// <summary>
        /// The limiter passed in maps an array of property keys plus a guid to a new key array.
        /// </summary>
        void Clean(object theme,
            Func<MetaPropertyKey[], Guid, MetaPropertyKey[]> metaPropertyKeysLimiter);
    }
}
