/*
 * Extension methods that let an expression read and write property values of the current matrix
 * row through an IExpressionScope. Each method resolves the IMatrixScope from the expression scope
 * and forwards the call to it. The MetaPropertyKey overloads first convert the key with
 * ToMatrixProperty, so both key kinds reach the same matrix entry. The raw variants call
 * GetRawValue and SetRawValue instead of GetValue and SetValue.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
	public static class ExpressionContainerExtensions
	{
		public static object GetRowValue(
			this IExpressionScope exprScope,
			MatrixProperty propertyKey)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			// Only this read names the row explicitly, through the scope's RowKey; the set and raw
			// calls below pass the property alone.
			var value = matrixScope.GetValue(matrixScope.RowKey, propertyKey);

			return value;
		}

		public static object GetRowValue(
			this IExpressionScope exprScope,
			MetaPropertyKey propertyKey)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			var value = matrixScope.GetValue(matrixScope.RowKey, propertyKey.ToMatrixProperty());

			return value;
		}

		public static void SetRowValue(
			this IExpressionScope exprScope,
			MatrixProperty propertyKey,
			object value,
			Action callback,
			Action onCancel)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			// The callback and onCancel delegates are passed through unchanged, and the matrix
			// scope decides whether and when either runs.
			matrixScope.SetValue(propertyKey, value, callback, onCancel);
		}

		public static void SetRowValue(
			this IExpressionScope exprScope,
			MetaPropertyKey propertyKey,
			object value,
			Action callback,
			Action onCancel)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			matrixScope.SetValue(propertyKey.ToMatrixProperty(), value, callback, onCancel);
		}

		public static object GetRawRowValue(
			this IExpressionScope exprScope,
			MatrixProperty propertyKey)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			var value = matrixScope.GetRawValue(propertyKey);

			return value;
		}

		public static object GetRawRowValue(
			this IExpressionScope exprScope,
			MetaPropertyKey propertyKey)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			var value = matrixScope.GetRawValue(propertyKey.ToMatrixProperty());

			return value;
		}

		/// <summary>
		/// The raw setter exists here only for MetaPropertyKey, which is converted to its
		/// MatrixProperty before the write.
		/// </summary>
		public static void SetRawRowValue(
			this IExpressionScope exprScope,
			MetaPropertyKey propertyKey,
			object value)
		{
			var matrixScope = exprScope.Get<IMatrixScope>();
			matrixScope.SetRawValue(propertyKey.ToMatrixProperty(), value);
		}
	}
}
