/*
 * Persisted record for one added instance of a facility-specific output, which the additions
 * provider turns into an instance when it loads.
 */
using System;
using Meldemex.Core.Data;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public class FacilitySpecificOutputInstanceAddition : Entity, IAggregateRoot
    {
        public virtual Guid FacilitySpecificOutputId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }

        public virtual Guid? UserProfileId { get; set; }

        /// <summary>
        /// May be null; the additions provider then gives the instance an empty FilterData.
        /// </summary>
        public virtual string SerializedFilterDefinition { get; set; }

        /// <summary>
        /// Copied to the instance's IsEmail flag and also collected into the provider's list of
        /// email ids.
        /// </summary>
        public virtual bool IsEmailReport { get; set; }
    }
}
