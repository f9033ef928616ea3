using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    /// <summary>
    /// The single stored row (under ID) whose VersionId changes each time the customer's metadata
    /// changes. Two instances are equal when their VersionIds are, which is how
    /// MetaSchemaVersionProvider tells whether its cached metadata is out of date.
    /// </summary>
    public class MetaSchemaVersion : Entity, IAggregateRoot
    {
        /// <summary>
        /// The id of the one row of table MetaSchemaVersion.
        /// </summary>
        public static readonly Guid ID = new Guid("6B0C2A0E-5E33-4C6F-9E0B-3A1D7C0F4D21");

        public MetaSchemaVersion(Guid versionId)
        {
            Id = ID;
            VersionId = versionId;
        }

        public virtual Guid VersionId { get; protected set; }

        /// <summary>
        /// Gives the row a new version, so every cached copy of the old one becomes obsolete.
        /// </summary>
        public virtual void UpdateVersion()
        {
            VersionId = Guid.NewGuid();
        }

        public override bool Equals(Entity other)
        {
            var version = other as MetaSchemaVersion;
            return version != null && version.VersionId == VersionId;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Entity);
        }

        public override int GetHashCode()
        {
            return VersionId.GetHashCode();
        }
    }
}
