/*
 * Defers reading the current metadata schema version until the returned Lazy is first read, and
 * only then resolves and runs a transaction boundary. Inside it, the version record is fetched by
 * its fixed ID and created with a new Guid when absent. Lazy's default mode runs this factory
 * once, even under concurrent first reads.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetadataSchemaVersion;
using System;
using System.Linq;

namespace Ixrorio.Metadata
{
    public static class MetaSchemaVersionInitializer
    {
        public static Lazy<ICurrentMetadataVersion> Initialize(IScope container)
        {
            return new Lazy<ICurrentMetadataVersion>(() =>
                container.Get<Meldemex.Core.Data.ITransactionBoundary>().Execute((ai, _) =>
                {
                    var schemaVersion = new CurrentMetadataVersion();
                    var repo = ai.Get<IMetaSchemaVersionRepository>();
                    var metaSchemaVersion = repo.GetById(MetaSchemaVersion.ID).SingleOrDefault();

                    if (metaSchemaVersion == null)
                    {
                        metaSchemaVersion = new MetaSchemaVersion(Guid.NewGuid());
                        repo.Create(metaSchemaVersion);
                    }

                    schemaVersion.SetCurrentVersion(metaSchemaVersion);
                    return schemaVersion;
                }));
        }
    }
}
