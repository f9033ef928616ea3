/*
 * Helpers that fetch the IMatrixScope from an expression scope and read or write a cell through
 * it. Each operation takes either a MatrixProperty or a MetaPropertyKey. The MetaPropertyKey form
 * converts its key with ToMatrixProperty first.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Configuration
{
    using System;
    using Meldemex.Core.Container;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;
    using Ui.Core.Matrix;

    public static class ExpressionContainerExtensions
    {
        public static object GetRowValue(this IExpressionScope exprScope, MatrixProperty propertyKey)
        {
            var gridScope = exprScope.Get<IMatrixScope>();
            // The row is named explicitly by the scope's current RowKey. The raw reads and writes
            // below pass only the property.
            return gridScope.GetValue(gridScope.RowKey, propertyKey);
        }

        public static object GetRowValue(this IExpressionScope exprScope, MetaPropertyKey propertyKey)
        {
            var gridScope = exprScope.Get<IMatrixScope>();
            return gridScope.GetValue(gridScope.RowKey, propertyKey.ToMatrixProperty());
        }

        public static void SetRowValue(this IExpressionScope exprScope, MatrixProperty propertyKey, object value, Action callback, Action onCancel)
        {
            // The callback and onCancel actions go to the matrix scope unchanged; SetValue decides
            // when either one runs.
            exprScope.Get<IMatrixScope>().SetValue(propertyKey, value, callback, onCancel);
        }

        public static void SetRowValue(this IExpressionScope exprScope, MetaPropertyKey propertyKey, object value, Action callback, Action onCancel)
        {
            exprScope.Get<IMatrixScope>().SetValue(propertyKey.ToMatrixProperty(), value, callback, onCancel);
        }

        public static object GetRawRowValue(this IExpressionScope exprScope, MatrixProperty propertyKey)
        {
            return exprScope.Get<IMatrixScope>().GetRawValue(propertyKey);
        }

        public static object GetRawRowValue(this IExpressionScope exprScope, MetaPropertyKey propertyKey)
        {
            return exprScope.Get<IMatrixScope>().GetRawValue(propertyKey.ToMatrixProperty());
        }

        /// <summary>
        /// Raw writes exist only for MetaPropertyKey, and the key is converted before the call.
        /// </summary>
        public static void SetRawRowValue(this IExpressionScope exprScope, MetaPropertyKey propertyKey, object value)
        {
            exprScope.Get<IMatrixScope>().SetRawValue(propertyKey.ToMatrixProperty(), value);
        }
    }
}
