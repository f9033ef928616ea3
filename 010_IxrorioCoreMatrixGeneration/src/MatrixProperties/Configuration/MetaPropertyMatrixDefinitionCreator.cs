/*
 * Builds the standard MatrixPropertyDefinition for one meta property from that property's metadata
 * model. The value type comes from the model's SQL data type. Each of the four compiled
 * expressions (output, inherited output, input and priority inherited output) is included only
 * when the model reports having it. Otherwise that expression is passed to the definition as null.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Types;
using ExpressionScopeAction = System.Action<Ixrorio.Core.Matrix.IMatrixScope, object, System.Action>;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
	public class MetaPropertyMatrixDefinitionCreator : IMetaPropertyMatrixDefinitionCreator
	{
		private readonly IFactory<IMetaPropertyProviderModel> _metaPropertyProviderModelFactory;

		public MetaPropertyMatrixDefinitionCreator(
			IFactory<IMetaPropertyProviderModel> metaPropertyProviderModelFactory)
		{
			_metaPropertyProviderModelFactory =
				metaPropertyProviderModelFactory;
		}

		public MatrixPropertyDefinition CreateMatrixDefinition(MetaPropertyKey metaPropertyKey)
		{
			// A new provider model is created from the factory on every call and then asked for
			// this key's model.
			var keyModel = _metaPropertyProviderModelFactory.Create()
				.GetProperty(metaPropertyKey);
			// GetValueOrDefault means that a property with no SQL data type maps the type's
			// default value instead of throwing.
			var outputValueType =
				keyModel.SqlDataType.GetValueOrDefault()
					.ToDotNetType();
			Func<IExpressionScope, object> compiledOutputExpression =
				keyModel.HasOutputExpression
					? (Func<IExpressionScope, object>)
					keyModel.CompiledExpressionForOutputExpression
					: null;
			Func<IExpressionScope, object> compiledInheritedOutputExpression =
				keyModel.HasInheritedOutputExpression
					? (Func<IExpressionScope, object>)
					keyModel.CompiledExpressionForInheritedOutputExpression
					: null;
			// The definition's input delegate takes (scope, value, callback), but the compiled
			// input expression takes (value, scope, callback), so this lambda swaps the first two
			// arguments and casts the scope; the compiled delegate is cast each time it is
			// invoked, not here.
			ExpressionScopeAction compiledInputExpression =
				keyModel.HasInputExpression
					? (x, y, a) => ((Action<object, IExpressionScope, Action>)keyModel
						.CompiledExpressionForInputExpression)((object)y,
							(IExpressionScope)x, a)
					: (ExpressionScopeAction)null;
			Func<IExpressionScope, object> compiledPriorityInheritExpression =
				keyModel.HasPriorityInheritedOutputExpression
					? (Func<IExpressionScope, object>)
					keyModel.CompiledExpressionForPriorityInheritedOutputExpression
					: null;

			// Null locals stay null through these casts, so the definition receives null for each
			// expression that the model lacks.
			var matrixPropertyDefinition =
				new MatrixPropertyDefinition(metaPropertyKey.ToMatrixProperty(),
					outputValueType,
					(Func<IMatrixScope, object>)compiledOutputExpression,
					(Func<IMatrixScope, object>)compiledInheritedOutputExpression,
					compiledInputExpression,
					(Func<IMatrixScope, object>)compiledPriorityInheritExpression);

			return matrixPropertyDefinition;
		}
	}
}
