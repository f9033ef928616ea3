/*
 * Stored replacement filter for one existing instance, matched by FsoInstanceId and deserialized
 * by the overrides provider at load time.
 */
using System;
using Meldemex.Core.Data;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public class FacilitySpecificOutputInstanceOverride : Entity, IAggregateRoot
    {
        public virtual Guid FsoInstanceId { get; set; }

        public virtual string SerializedFilterDefinition { get; set; }
    }
}
