/*
 * Translates an Irony AST into a FieldComputer expression string. Callers pass the root node to a
 * public Build overload, which stores an optional index and parent keys in instance properties and
 * then recurses through InnerBuild. InnerBuild looks up the node's exact runtime type in a
 * dispatch table and calls the matching private Build overload. Those overloads call InnerBuild on
 * their child nodes. Most overloads return null when any required child builds to null, so a nil
 * value deep in the tree usually makes the whole result null. Date and Guid literals, and
 * functions listed as unsupported, throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Meldemex.Core.Extensions;
using Irony.Interpreter.Ast;
using Ixrorio.Core.Dsl.Ast;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	public class FieldComputerExpressionBuilder : IFieldComputerExpressionBuilder
	{
		public FieldComputerExpressionBuilder(IFieldComputerCaptionProvider captionProvider)
		{
			_captionProvider = captionProvider;
			// Maps each node type to a typed Build overload so dispatch is a single lookup. The
			// key is the exact runtime type, so a subclass that is not listed here gets no entry
			// and builds to null.
			_dispatchTable = new Dictionary<Type, Func<AstNode, string>>() {
				{typeof(StringNode), node => Build((StringNode)node)},
				{typeof(NumberNode), node => Build((NumberNode)node)},
				{typeof(DateNode), node => Build((DateNode)node)},
				{typeof(BooleanNode), node => Build((BooleanNode)node)},
				{typeof(NilNode), node => Build((NilNode)node)},
				{typeof(BinaryExpressionNode), node => Build((BinaryExpressionNode)node)},
				{typeof(UnaryExpressionNode), node => Build((UnaryExpressionNode)node)},
				{typeof(TupleNode), node => Build((TupleNode)node)},
				{typeof(IifFunctionNode), node => Build((IifFunctionNode)node)},
				{typeof(IsNullFunctionNode), node => Build((IsNullFunctionNode)node)},
				{typeof(BetweenFunctionNode), node => Build((BetweenFunctionNode)node)},
				{typeof(FunctionNode), node => Build((FunctionNode)node)},
				{typeof(ContainsFunctionNode), node => Build((ContainsFunctionNode)node)},
				{typeof(MinFunctionNode), node => Build((MinFunctionNode)node)},
				{typeof(MaxFunctionNode), node => Build((MaxFunctionNode)node)},
				{typeof(RoundFunctionNode), node => Build((RoundFunctionNode)node)},
				{typeof(ConcatFunctionNode), node => Build((ConcatFunctionNode)node)},
				{typeof(StrFunctionNode), node => Build((StrFunctionNode)node)},
				{typeof(TrimFunctionNode), node => Build((TrimFunctionNode)node)},
				{typeof(TrimStartFunctionNode), node => Build((TrimStartFunctionNode)node)},
				{typeof(TrimEndFunctionNode), node => Build((TrimEndFunctionNode)node)},
				{typeof(SystemFieldNode), node => Build((SystemFieldNode)node)},
				{typeof(NvlFunctionNode), node => Build((NvlFunctionNode)node)},
				{typeof(ICaseFunctionNode), node => Build((ICaseFunctionNode)node)},
				{typeof(GuidNode), node => Build((GuidNode)node)},
				{typeof(ShuntRatingToFactorFunctionNode), node => Build((ShuntRatingToFactorFunctionNode)node)},
			};
		}

		public string Build(AstNode rootNode)
		{
			// Also resets Index and IndexParentKeys to null, so a field caption from an earlier
			// indexed call does not carry over.
			return Build(rootNode, null, null);
		}

		public string Build(AstNode rootNode, int? index, MetaParentKey[] indexParentKeys)
		{
			// These values stay on the instance for the whole recursion and are read only when a
			// SystemFieldNode is built. Each call to this overload overwrites them.
			Index = index;
			IndexParentKeys = indexParentKeys;
			return InnerBuild(rootNode);
		}

		private MetaParentKey[] IndexParentKeys { get; set; }

		private int? Index { get; set; }

		private string InnerBuild(AstNode node)
		{
			if (node == null) return null;

			Func<AstNode, string> directMethod;
			// If TryGetValue finds no entry, directMethod stays null and the null-conditional
			// Invoke returns null instead of throwing.
			_dispatchTable.TryGetValue(node.GetType(), out directMethod);
			return directMethod?.Invoke(node);
		}

		private static string Build(StringNode node)
		{
			// Embedded quotes are doubled, so it's becomes 'it''s'. A null Value produces ''
			// rather than null.
			return $"'{node.Value?.ToString().Replace("'", "''")}'";
		}

		private static string Build(NumberNode node)
		{
			if (node.Value.GetType().IsInList(typeof(double), typeof(decimal)))
			{
				// Formatting with en-US makes the decimal separator a dot whatever the current
				// culture, so a double 2.5 is written as 2.5, not 2,5.
				return Convert.ToDecimal(node.Value).ToString(new CultureInfo("en-US"));
			}

			return node.AsString;
		}

		private static string Build(DateNode node)
		{
			throw new NotSupportedException("Date is not supported in field computer expressions.");
		}

		private static string Build(GuidNode node)
		{
			throw new NotSupportedException("Guid is not supported in field computer expressions.");
		}

		private static string Build(BooleanNode node)
		{
			return node.Value ? True : False;
		}

		private static string Build(NilNode node)
		{
			return null;
		}

		private string Build(BinaryExpressionNode node)
		{
			string left = InnerBuild(node.Left);
			string right = InnerBuild(node.Right);

			// The lookup is case-insensitive, so "and" becomes "&&". An operator with no mapping
			// is passed through in its original spelling.
			string op = GetBinaryOperator(node.Op);

			if (op == "=") op = "==";

			return left == null || right == null ? null : $"{left} {op} {right}";
		}

		private string Build(UnaryExpressionNode node)
		{
			string op = node.Op.ToUpper();

			switch (op)
			{
				case Not:
					string arg = InnerBuild(node.Argument);
					if (arg == null) return null;

					// A Tuple argument already arrives as "( x )", so this branch gives "not( x )"
					// instead of adding a second pair of parentheses.
					if (arg.StartsWith("(") && arg.EndsWith(")"))
					{
						return $"not{arg}";
					}
					else
					{
						return $"not( {arg} )";
					}
				case "-":
					return $"-{InnerBuild(node.Argument)}";
			}

			// Any unary operator other than NOT and minus builds to null.
			return null;
		}

		private string Build(TupleNode node)
		{
			var expression = InnerBuild(node.Expression);
			return expression == null ? null : $"( {expression} )";
		}

		private string Build(IifFunctionNode node)
		{
			var test = InnerBuild(node.Test);
			var ifTrue = InnerBuild(node.IfTrue);
			var ifFalse = InnerBuild(node.IfFalse);

			return test == null || ifTrue == null || ifFalse == null ? null : $"iif({test}, {ifTrue}, {ifFalse})";
		}

		private string Build(BetweenFunctionNode node)
		{
			var value = InnerBuild(node.Value);
			var firstArgument = InnerBuild(node.FirstArgument);
			var secondArgument = InnerBuild(node.SecondArgument);

			return value == null || firstArgument == null || secondArgument == null ? null : $"between({value}, {firstArgument}, {secondArgument})";
		}

		private string Build(ContainsFunctionNode node)
		{
			var arguments = node.Arguments.Select(InnerBuild).ToArray();

			// The argument order is reversed: the second argument comes before "in" and the first
			// after it. At least two arguments are required for the indexing to work.
			return arguments.Any(arg => arg == null) ? null : $"{arguments[1]} in {arguments[0]}";
		}

		private string Build(FunctionNode node)
		{
			var functionName = node.FunctionName.ToLower();

			// This check runs before the arguments are built, so an unsupported function always
			// throws, even when an argument is nil. Names are compared after lowercasing.
			if (_notSupportedFunctions.Contains(functionName))
			{
				throw new NotSupportedException($"Function '{functionName}' is not supported in Field Computer Expressions");
			}

			var arguments = node.Arguments.Select(InnerBuild).ToArray();

			if (arguments.Any(arg => arg == null)) return null;

			switch (functionName)
			{
				case "power":
					// For example, power(2, 3) becomes 2^3.
					return $"{arguments[0]}^{arguments[1]}";
				case "trim":
					return $"alltrim( {arguments[0]} )";
				case "trimstart":
					return $"ltrim( {arguments[0]} )";
				case "trimend":
					return $"rtrim( {arguments[0]} )";
				default:

					// Any other function keeps its lowercased name, with its built arguments
					// joined by commas, for example abs(x).
					var buffer = new StringBuilder(functionName + "(");
					buffer.Append(arguments.Join(", "));
					buffer.Append(")");
					return buffer.ToString();
			} 			
		}

		private string Build(ConcatFunctionNode node)
		{
			string left = InnerBuild(node.FirstValue);
			string right = InnerBuild(node.LastValue);

			// String concatenation is written with the + operator, for example 'a' + 'b'.
			return left == null || right == null ? null : $"{left} + {right}";
		}

		private string Build(SystemFieldNode node)
		{
			var metaAttribute = node.DslProperty;
			// The caption provider turns the DSL property into a field name, using the Index and
			// IndexParentKeys set by the public Build call. The result is wrapped in square
			// brackets.
			return $"[{_captionProvider.GetCaption(metaAttribute, Index, IndexParentKeys)}]";
		}

		private string Build(StrFunctionNode node)
		{
			string expression = InnerBuild(node.Expression);
			string length = InnerBuild(node.Length);
			string decimalPlaces = InnerBuild(node.DecimalPlaces);

			// A missing optional argument (a null node) is allowed. An argument that exists but
			// builds to null, such as nil, makes the whole result null.
			if (expression == null || (length == null && node.Length != null) || (decimalPlaces == null && node.DecimalPlaces != null))
			{
				return null;
			}

			if (length == null)
			{
				return $"STR( {expression} )";
			}
			else if (decimalPlaces == null)
			{
				return $"STR( {expression}, {length} )";
			}
			else
			{
				return $"STR( {expression}, {length}, {decimalPlaces} )";
			}
		}

		/// <summary>
		/// Converts the ICaseFunctionNode to FieldComputer ICASE format. (ICASE(crit,op1 [,crit,op]...ELSE op)
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private string Build(ICaseFunctionNode node)
		{
			// Each case builds to "condition, result". For example, two cases and an else of 0
			// give icase( a, 1, b, 2, 0 ).
			string[] builtConditions =
				node.CaseConditionNodes.Select(condition => Build(condition))
					.ToArray();

			if (builtConditions.Any(builtCondition => builtCondition == null)) return null;

			var elseResult = InnerBuild(node.ElseResultNode);

			// Unlike other children, a nil or missing else does not null the result. It only drops
			// the trailing else clause.
			if (elseResult == null)
			{
				return $"icase( {builtConditions.Join(", ")} )";
			}
			else
			{
				return $"icase( {builtConditions.Join(", ")}, {elseResult} )";
			}
		}

		private string Build(CaseConditionNode node)
		{
			var condition = InnerBuild(node.ConditionNode);
			var result = InnerBuild(node.ResultNode);

			return condition == null || result == null ? null : $"{condition}, {result}";
		}

		private string GetBinaryOperator(string op)
		{
			string uppercaseOp = op.ToUpper();
			string newOp;

			if (_binaryOperators.TryGetValue(uppercaseOp, out newOp))
				return newOp;

			// If the operator isn't in the _binaryOperators dictionary, it isn't an operator that
			// has a different expression syntax than FieldComputer and thus we can just reuse it.

			return op;
		}

		private readonly IFieldComputerCaptionProvider _captionProvider;

		/// <summary>
		/// Only operators whose FieldComputer spelling differs need an entry here. Keys are
		/// uppercase because GetBinaryOperator uppercases the operator before the lookup.
		/// </summary>
		private readonly Dictionary<string, string> _binaryOperators = new Dictionary<string, string> {
			{ "AND", "&&"},
			{ "OR", "||"},
			{ "=", "=="},
		};

		private readonly Dictionary<Type, Func<AstNode, string>> _dispatchTable;

		/// <summary>
		/// These are FieldComputer's boolean literals, which the BooleanNode builder emits in place
		/// of true and false.
		/// </summary>
		private const string True = ".t.";

		private const string False = ".f.";

		private const string Not = "NOT";

		/// <summary>
		/// Entries must be lowercase, because they are compared against the lowercased function
		/// name.
		/// </summary>
		private readonly string[] _notSupportedFunctions = {
			"ceiling", "floor", "round", "substring", "replace", "nvl", "shuntratingtofactor"
		};
	}
}
