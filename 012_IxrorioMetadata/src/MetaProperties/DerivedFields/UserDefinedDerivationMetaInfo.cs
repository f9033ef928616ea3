using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Kept out of container scanning because this instance only means something after Initialize
    /// has set its keys. A scanned, parameterless registration would throw on first use.
    /// </summary>
    [ExcludeFromScan]
    public class UserDefinedDerivationMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// The aggregate whose change invalidates this field. It is always the first dependency
        /// built by Initialize.
        /// </summary>
        private MetaPropertyKey _aggregateTarget;
        /// <summary>
        /// Null until Initialize runs. After that it holds at least the aggregate target
        /// dependency.
        /// </summary>
        private DerivedFieldDependency[] _dependencies;

        /// <inheritdoc/>
        public MetaPropertyKey MetaPropertyKey { get; set; }

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Throws if Initialize was never called, which guards against returning the null
            // array.
            EnsureInitialized();
            return _dependencies;
        }

        /// <summary>
        /// Initialize the metainfo with the specified aggregate derivation rules.
        /// </summary>
        /// <param name="derivationUdf">the derivation alias for this field.</param>
        /// <param name="aggregationTarget">The metaproperty key of the aggregate assigned to the field that is being aggregated.</param>
        public void Initialize(MetaPropertyKey derivationUdf, MetaPropertyKey aggregationTarget, MetaPropertyKey[] dependencies = null)
        {
            MetaPropertyKey = derivationUdf;
            _aggregateTarget = aggregationTarget;
            // The aggregate target always comes first. Every dependency is scoped to the facility
            // parent, so only the facility holding the aggregate is invalidated.
            _dependencies = new[] { new DerivedFieldDependency(_aggregateTarget, Wkmk.Facility.AsMetaParentKey()) };
            // Null or omitted extra dependencies leave just the aggregate target.
            if (dependencies != null)
            {
                // Union drops duplicates only as far as DerivedFieldDependency equality allows.
                // The order is the target first, then the extra keys in the order given.
                _dependencies = _dependencies.Union(dependencies.Select(x => new DerivedFieldDependency(x, Wkmk.Facility.AsMetaParentKey()))).ToArray();
            }
        }

        private void EnsureInitialized()
        {
            // Initialization is detected by the key alone. Passing a null derivationUdf therefore
            // leaves the instance counted as uninitialized.
            if (MetaPropertyKey == null)
            {
                throw new Exception($"{nameof(UserDefinedDerivationMetaInfo)} is not initialized.");
            }
        }
    }
}
