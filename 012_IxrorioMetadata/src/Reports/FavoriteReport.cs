namespace Ixrorio.Metadata.Reports {
    using System;

    using Ixrorio.Core.Domain;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

    /// <summary>
    /// The favorite report.
    /// </summary>
    public class FavoriteReport : Entity, IAggregateRoot {
        /// <summary>
        /// Gets or sets the access level.
        /// </summary>
        public virtual ThemeAccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Gets or sets the report fso id.
        /// </summary>
        public virtual Guid ReportFsoId { get; set; }

        /// <summary>
        /// Gets or sets the user profile id.
        /// </summary>
        public virtual Guid? UserProfileId { get; set; }
    }
}
