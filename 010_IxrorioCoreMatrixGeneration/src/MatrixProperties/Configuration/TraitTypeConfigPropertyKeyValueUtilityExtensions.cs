/*
 * Static helpers that decide, for a property in a grid row scope, whether it is read-only and
 * which background or foreground formatting applies. IsReadOnly follows the same ordered rules as
 * MatrixPropertyTraitExtensions.IsReadOnly, adding a hierarchical-security gate, a second
 * right-of-way key and an effective-date check. The formatting helpers pick the single registered
 * strategy that claims the property key, or fall back to the default expressions.
 */
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Background;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Foreground;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.SystemOptions;
using Ixrorio.Metadata.SystemOptions.Options.Security;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public static class TraitTypeConfigPropertyKeyValueUtilityExtensions
    {
        #region Public Methods

        public static bool IsReadOnly(IParentModel parentModel, IPropertyModel propertyModel, IGridRowExpressionScope scope)
        {
            var dataLevel = parentModel.DataLevel;
            var templateContext = scope.Get<PropertyTemplateContext>();

            // Checked first, so it overrides every later rule. In the property grid, with the
            // UseHierarchicalSecurity option on and no pipeline access in the scope, every
            // property is read-only.
            if (templateContext == PropertyTemplateContext.PropertyGridValue && scope.Get<ISystemOptionsPropertyProvider>().GetOption<bool>(nameof(UseHierarchicalSecurity)) && !PipelineAccess.HasPipelineAccess(scope))
            {
                return true;
            }
            if (dataLevel == DataLevel.catalog && templateContext != PropertyTemplateContext.MatrixPropertyEditor)
            {
                return true;
            }

            if (dataLevel == DataLevel.Asset && templateContext == PropertyTemplateContext.MatrixPropertyEditor)
            {
                if (propertyModel.FieldOriginType == FieldOriginType.UserDefined)
                {
                    return false;
                }
            }

            // Both right-of-way keys are editable only in the matrix property editor or a matrix
            // cell component. This return also skips the asset and effective-date checks below.
            if (propertyModel.MetaPropertyKey == Ixrorio.Metadata.Wkmk.RightOfWay.RightOfWayName || propertyModel.MetaPropertyKey == Ixrorio.Metadata.Wkmk.RightOfWay.RightOfWayAttachedDocument)
            {
                return templateContext != PropertyTemplateContext.MatrixPropertyEditor && templateContext != PropertyTemplateContext.MatrixCellComponent;
            }

            if (dataLevel == DataLevel.Asset)
            {
                if (propertyModel.FieldEditorType != FieldEditorType.DefaultValueOnlyEditor)
                {
                    return true;
                }
            }

            // The effective date locks when the owning facility row already exists and the value
            // is null. E.g. a saved facility with no date stays read-only, while a new row, or one
            // that has a date, falls through to the property's own expression.
            if (propertyModel.MetaPropertyKey == Ixrorio.Metadata.Wkmk.FacilityInformation.EffectiveDate)
            {
                var isNew = GetIsNew(scope, Ixrorio.Metadata.Wkmk.FacilityInformation.AsMetaParentKey());
                var currentValue = scope.GetRowValue(Ixrorio.Metadata.Wkmk.FacilityInformation.EffectiveDate);
                if (isNew == false && currentValue == null)
                {
                    return true;
                }
            }

            return propertyModel.InvokeReadOnlyExpression(scope);
        }

        /// <summary>
        /// A row counts as new when its owner key for the parent has no system id. A scope that is
        /// not an IMatrixScope counts as not new, so the effective-date lock can apply there.
        /// </summary>
        private static bool GetIsNew(IExpressionScope s, MetaParentKey metaParentKey)
        {
            var ms = s as IMatrixScope;
            if (ms == null)
            {
                return false;
            }

            return !ms.RowKey.GetOwnerKeyFor(metaParentKey.ParentName).Id.SystemId.HasValue;
        }
        /// <summary>
        /// Exactly one strategy may claim a key. With none, the default background expression is
        /// used; with two or more, IxrorioException is thrown; with one, its expression is
        /// returned. ToArray evaluates CanHandle once per strategy before these checks.
        /// </summary>
        public static string GetBackground(IPropertyModel inputKey, IGridRowExpressionScope scope)
        {
            var strategies = (from x in scope.GetAll<IBackgroundFormattingExpressionStrategy>() 
                              where x.CanHandle(inputKey.MetaPropertyKey) 
                              select x)
                             .ToArray();
            
            if (!strategies.Any())
            {
                return FormattingExpressions.Background(inputKey, scope);
            }

            if (strategies.Count() > 1)
            {
                throw new IxrorioException("More than one IBackgroundFormattingExpressionStrategy found");
            }

            return strategies.First().GetFormattingExpression(inputKey, scope);
        }

        /// <summary>
        /// Uses the same selection as GetBackground, with foreground strategies and the default
        /// foreground expression.
        /// </summary>
        public static string GetForeground(IPropertyModel inputKey, IGridRowExpressionScope scope)
        {
            var strategies = (from x in scope.GetAll<IForegroundFormattingExpressionStrategy>()
                              where x.CanHandle(inputKey.MetaPropertyKey)
                              select x)
                             .ToArray();

            if (!strategies.Any())
            {
                return FormattingExpressions.Foreground(inputKey, scope);
            }

            if (strategies.Count() > 1)
            {
                throw new IxrorioException("More than one IForegroundFormattingExpressionStrategy found");
            }

            return strategies.First().GetFormattingExpression(inputKey, scope);
        }

        #endregion
    }
}
