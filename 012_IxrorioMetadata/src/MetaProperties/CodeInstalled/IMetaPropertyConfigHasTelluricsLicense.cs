/*
 * Contract deciding, for a given expression scope, whether telluric-related fields are shown.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    using Meldemex.Core.Container;

    public interface IMetaPropertyConfigHasTelluricsLicense
    {
        bool ShouldShowTelluricRelatedFields(IExpressionScope expressionScope);
    }
}
