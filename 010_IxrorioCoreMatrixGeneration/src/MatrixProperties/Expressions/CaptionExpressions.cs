/*
 * Supplies a property's caption colour: the scope's IPropertyOwnerColorResolver picks it from the
 * property key's parent key.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    using Meldemex.Core.Container;
    using Ixrorio.Metadata;
    using Ixrorio.Metadata.Resolvers;

    public static class CaptionExpressions
    {
        public static string CaptionForeground(IPropertyModel key, IExpressionScope s)
        {
            return s.Get<IPropertyOwnerColorResolver>().GetColorForOwner(key.MetaPropertyKey.ParentKey);
        }
    }
}
