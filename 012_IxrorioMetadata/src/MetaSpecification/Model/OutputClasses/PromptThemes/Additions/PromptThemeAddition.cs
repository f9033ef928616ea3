using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    /// <summary>
    /// A prompt theme the customer added (table PromptThemeAddition, keys in Wkmk.PromptThemeAddition).
    /// </summary>
    public class PromptThemeAddition : Entity, IAggregateRoot
    {
    }
}
