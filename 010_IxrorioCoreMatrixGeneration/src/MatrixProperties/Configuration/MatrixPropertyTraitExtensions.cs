/*
 * Extension helpers that link a MatrixProperty (parent name, property name, trait) to the metadata
 * models registered in an expression scope, plus a read-only rule for properties. Traits are
 * stored and compared as typeof(T).Name, the short type name without namespace.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public static class MatrixPropertyTraitExtensions
    {
        public static bool HasTraitType<T>(this MatrixProperty matrixProperty)
        {
            return matrixProperty.Trait == typeof(T).Name;
        }

        /// <summary>
        /// Takes the parent and property names from the model's meta property key and tags them
        /// with the trait's short type name, so HasTraitType&lt;T&gt; later matches the same T.
        /// </summary>
        public static MatrixProperty ToTraitType<T>(this IPropertyModel key)
        {
            return new MatrixProperty(key.MetaPropertyKey.ParentKey.ParentName, key.MetaPropertyKey.PropertyName, typeof(T).Name);
        }

        /// <summary>
        /// Both lookups go through the IMetaPropertyProviderModel resolved from the scope, keyed by
        /// the property's meta property key.
        /// </summary>
        public static IParentModel ToParentModel(this MatrixProperty matrixProperty, IExpressionScope scope)
        {
            return scope.Get<IMetaPropertyProviderModel>().GetParent(matrixProperty.ToMetaPropertyKey().ParentKey);
        }

        public static IPropertyModel ToModel(this MatrixProperty matrixProperty, IExpressionScope scope)
        {
            return scope.Get<IMetaPropertyProviderModel>().GetProperty(matrixProperty.ToMetaPropertyKey());
        }


        /// <summary>
        /// Checks run in order and the first match decides. Catalog data outside the property
        /// editor is read-only. User-defined asset fields in the property editor are editable. The
        /// right-of-way name is editable only in the property editor or a cell component. Other
        /// asset fields are read-only unless they use the default-value-only editor. Anything left
        /// falls to the property's own read-only expression.
        /// </summary>
        public static bool IsReadOnly(this IParentModel parent, IPropertyModel property, IGridRowExpressionScope scope)
        {
            var dataLevel = parent.DataLevel;
            var templateContext = scope.Get<PropertyTemplateContext>();

            if (dataLevel == DataLevel.catalog && templateContext != PropertyTemplateContext.MatrixPropertyEditor)
            {
                return true;
            }

            if (dataLevel == DataLevel.Asset && templateContext == PropertyTemplateContext.MatrixPropertyEditor)
            {
                if (property.FieldOriginType == FieldOriginType.UserDefined)
                {
                    return false;
                }
            }

            if (property.MetaPropertyKey == Ixrorio.Metadata.Wkmk.RightOfWay.RightOfWayName)
            {
                return templateContext != PropertyTemplateContext.MatrixPropertyEditor && templateContext != PropertyTemplateContext.MatrixCellComponent;
            }

            if (dataLevel == DataLevel.Asset)
            {
                if (property.FieldEditorType != FieldEditorType.DefaultValueOnlyEditor)
                {
                    return true;
                }
            }

            return property.InvokeReadOnlyExpression(scope);
        }
    }
}
