using System;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Metadata;
using System.Linq;

namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    /// <summary>
    /// Keeps the in-memory metadata version in step with the single stored schema version row,
    /// reloading the metadata cache when they differ.
    /// </summary>
    public class MetaSchemaVersionProvider : IMetaSchemaVersionProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;
        private readonly IMetaContextProvider _metaContextProvider;
        private readonly ICurrentMetadataVersion _currentMetadataVersion;

        public MetaSchemaVersionProvider(IFactory<ITransactionBoundary> transactionBoundaryFactory, IMetaContextProvider metaContextProvider, ICurrentMetadataVersion currentMetadataVersion)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
            _metaContextProvider = metaContextProvider;
            _currentMetadataVersion = currentMetadataVersion;
        }

        /// <summary>
        /// Updates the internal schema version when deployment of metadata is done
        /// </summary>
        public void UpdateMetaSchemaVersion()
        {
            //Get the current value first
            var persistedMetadataVersion = GetMetadataVersion();

            //now, we take that we have the same guy as first, so we only need to update it
            persistedMetadataVersion.UpdateVersion();

            // The update runs in its own transaction boundary, so the stored version is written
            // before the in-memory version and cache are touched.
            _transactionBoundaryFactory.Create().Execute(
                            (container, args) => container.Get<IMetaSchemaVersionRepository>().Update(persistedMetadataVersion));

            // The in-memory version is set to the one just written, so this process does not treat
            // its own deployment as a change made elsewhere.
            _currentMetadataVersion.SetCurrentVersion(persistedMetadataVersion);

            //Here we need to expire the MetaContext so that new values can be cached in the current metacontext.
            _metaContextProvider.ExpireMetaContext(CacheKey.MetaProperties);
        }

        /// <summary>
        /// Checks the internal metadata schema version is the same as current version of metadata that
        /// are loaded in memory.
        /// USE THIS method IN THE PROD-MODE on each call to see if metadata needs updating - it tells that there is someone else using updated metadata so we need to ensure the Meta-Data cache to have the updated one
        /// </summary>
        public bool EnsureMetaSchemaIsUpToDate()
        {
            // Returns true only when the stored version differed and the cache was expired and
            // reloaded.
            bool hadToRefresh = false;

            if (SchemaVersionObsolete())
            {
                _metaContextProvider.ExpireMetaContext(CacheKey.MetaProperties);
                // The stored version is read again here, so each refresh costs two reads of the
                // version row.
                _currentMetadataVersion.SetCurrentVersion(GetMetadataVersion());
                hadToRefresh = true;
            }

            return hadToRefresh;
        }

        /// <summary>
        /// Returns null when no row exists under MetaSchemaVersion.ID; callers that use the result
        /// directly then throw.
        /// </summary>
        private MetaSchemaVersion GetMetadataVersion()
        {
            MetaSchemaVersion msv = null;
            _transactionBoundaryFactory.Create().Execute(
                (container, args) =>
                {
                    var metaTemplateInstanceRepository = container.Get<IMetaSchemaVersionRepository>();
                    // SingleOrDefault throws if more than one row comes back for the fixed ID.
                    msv = metaTemplateInstanceRepository.GetById(
                            new[] { MetaSchemaVersion.ID })
                            .SingleOrDefault();
                });
            return msv;
        }

        public bool SchemaVersionObsolete()
        {
            // Equals is called on the stored version, so a missing row throws here rather than
            // counting as obsolete.
            return !GetMetadataVersion().Equals(_currentMetadataVersion.CurrentVersion);
        }
    }
}
