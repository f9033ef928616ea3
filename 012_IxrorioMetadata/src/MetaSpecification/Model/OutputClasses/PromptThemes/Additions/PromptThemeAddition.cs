using System;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    /// <summary>
    /// A prompt theme the customer added (table PromptThemeAddition, keys in Wkmk.PromptThemeAddition).
    /// </summary>
    public class PromptThemeAddition : Entity, IAggregateRoot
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
