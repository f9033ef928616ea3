using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    /// <summary>
    /// The customer's override of a prompt theme (table PromptThemeOverride, keys in
    /// Wkmk.PromptThemeOverride).
    /// </summary>
    public class PromptThemeOverride : Entity, IAggregateRoot
    {
    }
}
