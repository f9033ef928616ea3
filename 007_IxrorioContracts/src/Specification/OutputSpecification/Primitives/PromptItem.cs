/*
 * Describes one prompt theme: its identity, theme type and access, optional user profile,
 * facility-specific output, and the PromptThemeContent that lays out its pages.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class PromptItem
    {
        public PromptItem()
        {
            // Only this array starts empty; PicklistRepairCodes, Content and the nullable members
            // stay null until set.
            AdditionalPromptProperties = new MetaPropertyKeyToken[0];
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public ThemeOutput ThemeType { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public Guid? UserProfileId { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public PromptThemeContent Content { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public bool IncludesMaintenancePrompts { get; set; }
        public MetaPropertyKeyToken[] PicklistRepairCodes { get; set; }
        public bool GroupDetailInspectionPrompts { get; set; }
        public int? NumberOfDetailRecords { get; set; }
        public MetaPropertyKeyToken[] AdditionalPromptProperties { get; set; }
    }
}
