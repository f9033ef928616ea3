/*
 * Expands a caller's requested property keys into the full set needed for data retrieval.
 * Requested keys are first cut down to what the limiter allows for the context and facility codes.
 * Keys flagged as always retrieved, and intelligent keys, are then added as seeds. Each seed is
 * handed to every registered strategy, and each key a strategy returns is processed the same way,
 * recursively. A shared result set records keys already visited, so each key is expanded once.
 * Strategies receive whether a key was in the filtered request and the limited set of keys.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Scope;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    /// <summary>
    /// Adapts a portion of the Metadata navigation and limiting logic which known how to answer the following question:
    /// "Given a specified set of properties and a data retrieval context, what are other property keys also need to be included in data retrieval.
    /// </summary>
    public class PropertyKeySelectionExpander : IPropertyKeySelectionExpander
    {
        private readonly IMetaPropertyLimiter _metaPropertyLimiter;
        /// <summary>
        /// Supplies every strategy; each processed key is passed to all of them.
        /// </summary>
        private readonly IStrategyChooser<IPropertyKeySelectionExpanderStrategy> _expanderStrategies;
        private readonly IMetaPropertyProviderModel _mppm;
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IPropertyTemplateContextExpressionScopeFactory _scopeFactory;

        public PropertyKeySelectionExpander(
            IMetaPropertyLimiter metaPropertyLimiter,
            IStrategyChooser<IPropertyKeySelectionExpanderStrategy> expanderStrategies,
            IMetaPropertyProviderModel mppm,
            IMetaPropertyProvider metaPropertyProvider,
            IPropertyTemplateContextExpressionScopeFactory scopeFactory)
        {
            _metaPropertyLimiter = metaPropertyLimiter;
            _expanderStrategies = expanderStrategies;
            _mppm = mppm;
            _metaPropertyProvider = metaPropertyProvider;
            _scopeFactory = scopeFactory;
        }

        /// <summary>
        /// Seeds come from three sources: requested keys that survive limiting, keys whose
        /// always-in-data-retrieval rule is true in the built scope, and intelligent non-derived
        /// keys that pass limiting with the cross-check applied. A requested key outside the
        /// limited set is dropped before expansion. Result order follows a HashSet and is not
        /// defined.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(
            IRenderedDataContext renderedDataContextx,
            IEnumerable<MetaPropertyKey> requestedKeys,
            MetaParentKey miniGridMetaParentKey)
        {
            var ptc = renderedDataContextx.PropertyTemplateContext;
            var medium = renderedDataContextx.Medium;
            // With no mini-grid parent key, the caller's facility codes are used unchanged.
            var parentModel = miniGridMetaParentKey == null ? null : _mppm.GetParent(miniGridMetaParentKey);
            // A mini-grid parent with a non-empty facility type replaces the caller's codes with
            // that single code, so limiting, scope and strategies all work against it.
            var facilityCodes = parentModel == null || string.IsNullOrEmpty(parentModel.FacilityType)
                ? renderedDataContextx.FacilityCodes
                : new FacilityCode(parentModel.FacilityType).WrapInEnumerable().ToArray();

            var scope = _scopeFactory.Build(ptc, facilityCodes, medium);
            // Candidate keys are every key of every parent the limiter allows for the context and
            // the chosen facility codes.
            var allParents = _metaPropertyLimiter.GetLimitedParents(ptc, facilityCodes).ToArray();
            var propertyKeys = allParents.SelectMany(x => _metaPropertyProvider.GetMetaPropertyKeysByParent(x)).ToArray();
            // Passing true ignores available-in-cross-check while limiting here, so
            // cross-check-dependent keys stay candidates for the always-in-data-retrieval test
            // below.
            var limitedSet = Limit(ptc, medium, facilityCodes, propertyKeys, true);

            //we want to remove any keys which would not normally by included in a retrieval if we were to retrieve all keys, and we did not explicitly return them
            var workingSet = new HashSet<MetaPropertyKey>(requestedKeys);
            // For example, with requested {A, Z} where only A is in the limited set, the working
            // set becomes {A}, and Z is never expanded.
            workingSet.IntersectWith(limitedSet);

            //for keys which explicitly declared themselves to be included in data retrieval or selection, perform strategy to include related or dependent keys
            var alwaysInDataRetrievalKeys = new HashSet<MetaPropertyKey>(workingSet);
            // The always-in-data-retrieval test looks only at keys in the limited set, evaluated
            // against the scope built from the chosen codes.
            alwaysInDataRetrievalKeys.UnionWith(GetAlwaysInDataRetrieval(limitedSet, scope));

            //so fields that are "AlwaysInDataRetrieval" won't get missed because they are subject to a XCHECK
            alwaysInDataRetrievalKeys.UnionWith(GetIntelligentKeys(Limit(ptc, medium, facilityCodes, limitedSet)));

            // Receives every processed key and also serves as the visited set that stops repeat
            // expansion.
            var extendedSet = new HashSet<MetaPropertyKey>();
            
            // A new context is built so that strategies see the possibly overridden facility codes
            // rather than the caller's.
            var renderedDataContext =
                new RenderedDataContext(
                    ptc, 
                    medium,
                    facilityCodes);

            // Keys that strategies return are added even when they are outside the limited set;
            // only the seeds were filtered.
            foreach (var key in alwaysInDataRetrievalKeys)
                ProcessKey(renderedDataContext, key, extendedSet, workingSet, limitedSet);

            return extendedSet.ToArray();
        }

        /// <summary>
        /// Wraps the limiter and collects its result into a set; cross-check availability is
        /// applied unless the flag is true.
        /// </summary>
        private ISet<MetaPropertyKey> Limit(PropertyTemplateContext ptc, OutputMedium medium, FacilityCode[] facilityCodes, IEnumerable<MetaPropertyKey> propertyKeys, bool ignoreAvailableInXCheckDuringLimiter = false)
        {
            return _metaPropertyLimiter.LimitMetaPropertyKeys(
                ptc,
                medium,
                facilityCodes,
                propertyKeys
                ,
                ignoreAvailableInXCheckDuringLimiter
                ).ToSet();
        }

        /// <summary>
        /// The result set is passed as workingSet and the filtered request as requestedSet, so the
        /// parameter names here differ from the caller's variables.
        /// </summary>
        private void ProcessKey(IRenderedDataContext renderedDataContext, MetaPropertyKey key, ISet<MetaPropertyKey> workingSet, ISet<MetaPropertyKey> requestedSet, ISet<MetaPropertyKey> limitedSet)
        {
            //guards agains cyclical reference problems
            if (!workingSet.Add(key))
                return;
            
            // Each strategy gets the same key in the order the chooser returns them, and expansion
            // is depth-first, so a key returned by one strategy is fully expanded before the next
            // strategy runs.
            var strategies = _expanderStrategies.GetAllStrategies();
            foreach (var strategy in strategies)
            {
                ProcessStrategy(strategy, renderedDataContext, key, workingSet, requestedSet, limitedSet);
            }
        }

        private void ProcessStrategy(IPropertyKeySelectionExpanderStrategy strategy, IRenderedDataContext renderedDataContext, MetaPropertyKey key, ISet<MetaPropertyKey> workingSet, ISet<MetaPropertyKey> requestedSet, ISet<MetaPropertyKey> limitedSet)
        {
            // A key counts as requested only when it is in the filtered request, not when it was
            // added as an always-retrieved key, an intelligent key or a strategy result.
            var isRequestedKey = requestedSet.Contains(key);
            var keys = strategy.GetExpandedKeys(renderedDataContext, key, isRequestedKey, limitedSet);
            foreach (var relatedKey in keys)
                ProcessKey(renderedDataContext, relatedKey, workingSet, requestedSet, limitedSet);
        }

        /// <summary>
        /// Looks up each limited key's property and keeps the keys whose always-in-data-retrieval
        /// rule evaluates true in the given scope.
        /// </summary>
        private IEnumerable<MetaPropertyKey> GetAlwaysInDataRetrieval(IEnumerable<MetaPropertyKey> limitedSet, IPropertyTemplateContextExpressionScope scope)
        {
            return limitedSet.Select(p => _mppm.GetProperty(p)).Where(p => p.InvokeAlwaysInDataRetrieval(scope)).Select(p => p.MetaPropertyKey).ToArray();
        }

        private IEnumerable<MetaPropertyKey> GetIntelligentKeys(IEnumerable<MetaPropertyKey> limitedSet)
        {
            // Intersects the given keys with every key flagged as an intelligent key and having no
            // derived field, so derived intelligent keys are left out.
            var result = new HashSet<MetaPropertyKey>(limitedSet);
            var s = _metaPropertyProvider.QueryMetaPropertyKeys(c => c.Criterion(x => x.IsIntelligentKey, true).Criterion(x => x.DerivedField, null));
            result.IntersectWith(s);
            return result;
        }
    }
}
