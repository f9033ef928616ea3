using System;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    /// <summary>
    /// The customer's override of a prompt theme (table PromptThemeOverride, keys in
    /// Wkmk.PromptThemeOverride).
    /// </summary>
    public class PromptThemeOverride : Entity, IAggregateRoot
    {
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual Guid FacilitySpecificOutputId { get; set; }
        public virtual string Name { get; set; }
        public virtual string SerializedContent { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual bool? GroupDetailInspectionPrompts { get; set; }
        public virtual int? NumberOfDetailRecords { get; set; }
    }
}
