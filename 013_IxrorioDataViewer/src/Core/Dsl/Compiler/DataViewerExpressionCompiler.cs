/*
 * Compiles a data viewer expression into a delegate over an expression context in four stages. The
 * text is parsed by the data viewer parser, rewritten as field computer text, parsed again by the
 * common parser into an AST, and turned into a C# expression. Null or empty input is replaced with
 * ".t.". Any exception from these stages is logged, and a delegate that returns true is returned
 * instead, so Compile itself does not throw.
 */
using System;
using Meldemex.Core.Logging;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.DataViewer.Core.Dsl.ExpressionBuilding;

namespace Ixrorio.DataViewer.Core.Dsl.Compiler
{
	public class DataViewerExpressionCompiler : IDataViewerExpressionCompiler
	{
		private readonly IDataViewerDslParser _dataViewerDslParser;
		private readonly IReverseFieldComputerExpressionBuilder _expressionBuilder;
		private readonly ICommonDslParser _dslParser;
		private readonly ICSharpExpressionBuilder _cSharpExpressionBuilder;

		public DataViewerExpressionCompiler(IDataViewerDslParser dataViewerDslParser,
			IReverseFieldComputerExpressionBuilder expressionBuilder,
			ICommonDslParser dslParser,
			ICSharpExpressionBuilder cSharpExpressionBuilder)
		{
			_dataViewerDslParser = dataViewerDslParser;
			_expressionBuilder = expressionBuilder;
			_dslParser = dslParser;
			_cSharpExpressionBuilder = cSharpExpressionBuilder;
		}

		public Func<IExpressionContext, object> Compile(string expression)
		{
			if (string.IsNullOrEmpty(expression))
			{
				expression = ".t.";
			}

			try
			{
				var field = _dataViewerDslParser.Parse(expression);
				// The builder can return null for a node it cannot rewrite; that null is passed on
				// to the common parser unchanged.
				var standardFieldComputer = _expressionBuilder.Build(field);
				var ast = _dslParser.Parse(standardFieldComputer);
				return _cSharpExpressionBuilder.BuildExpression(ast);
			}
			catch (Exception ex)
			{
				this.LogException(ex);
				return context => true;
			}
		}
	}
}
