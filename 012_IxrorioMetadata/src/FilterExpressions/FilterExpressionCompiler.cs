/*
 * Turns filter data, given either as a serialized string or as an object, into a runnable
 * predicate plus the property keys it depends on. The data is first rendered as DSL text. That one
 * text is compiled for execution and also passed to the dependency compiler, so the predicate and
 * its dependency list come from the same source.
 */
using System.Linq;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Core.Matrix;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.Dsl.Imp;
using Ixrorio.Metadata.MetaProperties.Configuration;

namespace Ixrorio.Metadata.FilterExpressions
{
	public class FilterExpressionCompiler
		: IFilterExpressionCompiler
	{
		private readonly IDependentPropertyExpressionCompiler _dependenciesCompiler;
		private readonly IFilterDslExpressionBuilder _dslExpressionBuilder;
		private readonly IObjectSerializer _objectSerializer;
		private readonly IMetadataRuntimeExpressionCompiler _metadataRuntimeExpressionCompiler;
		private readonly IExpressionContextService _expressionContextService;

		public FilterExpressionCompiler(IDependentPropertyExpressionCompiler dependenciesCompiler,
			IFilterDslExpressionBuilder dslExpressionBuilder,
			IObjectSerializer objectSerializer,
			IMetadataRuntimeExpressionCompiler metadataRuntimeExpressionCompiler,
			IExpressionContextService expressionContextService)
		{
			_dependenciesCompiler = dependenciesCompiler;
			_dslExpressionBuilder = dslExpressionBuilder;
			_objectSerializer = objectSerializer;
			_metadataRuntimeExpressionCompiler = metadataRuntimeExpressionCompiler;
			_expressionContextService = expressionContextService;
		}

		public FilterExpressionAndDependencies CompileFilterExpression(string serializedFilterData)
		{
			return CompileFilterExpression(_objectSerializer.Deserialize<FilterData>(serializedFilterData));
		}

		public FilterExpressionAndDependencies CompileFilterExpression(FilterData filterData)
		{
			string expr = _dslExpressionBuilder.BuildFilterDslExpression(filterData);
			var compiledExpr = _metadataRuntimeExpressionCompiler.Compile(expr);

			// A null execution result becomes false through GetValueOrDefault. A boxed non-bool
			// result makes the cast to bool? throw when the predicate runs.
			var exp = new System.Func<IMatrixScope, bool>(
				x => ((bool?)_expressionContextService.Execute(compiledExpr, x, null)).GetValueOrDefault());

			// Select is deferred, so each key is converted whenever the dependency sequence is
			// enumerated, not here.
			var dependencies = _dependenciesCompiler.Compile(expr).Select(x => x.ToMetaPropertyKey());

			return new FilterExpressionAndDependencies(exp, dependencies);
		}
	}
}
