/*
 * Turns a parsed data viewer AST back into field computer expression text. Build stores the index
 * and parent keys on the instance. InnerBuild then looks up each node's exact runtime type in a
 * dispatch table and calls a matching Build overload, which recurses into the child nodes. Null
 * means the node cannot be expressed: a null node, an unmapped type, a nil node or an unknown
 * unary operator all give null. Most composite builders return null when any child does, so one
 * such node can make the whole result null.
 */
namespace Ixrorio.DataViewer.Core.Dsl.ExpressionBuilding
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Meldemex.Core.Extensions;
	using Irony.Interpreter.Ast;
	using Ixrorio.Core.Dsl.Ast;
	using Ixrorio.Core.Primitives;
	using Ixrorio.DataViewer.Metadata;

	public partial class ReverseFieldComputerExpressionBuilder : IReverseFieldComputerExpressionBuilder
	{
		private readonly IReversePropertyLookup _reversePropertyLookup;
		/// <summary>
		/// Types are matched exactly. Min, Max, Round, the trim variants, Nvl and
		/// ShuntRatingToFactor all share the generic FunctionNode builder.
		/// </summary>
		private readonly Dictionary<Type, Func<AstNode, string>> _dispatchTable;
		/// <summary>
		/// Keys are lower case because GetBinaryOperator lower-cases the operator before lookup;
		/// operators not listed pass through unchanged, e.g. "+" stays "+".
		/// </summary>
		private readonly Dictionary<string, string> _binaryOperators = new Dictionary<string, string>
																	   {
																		   { "&&", "AND" },
																		   { "||", "OR" },
																		   { "and", "AND" },
																		   { "or", "OR" },
																		   { "in", "IN" },
																		   { "==", "=" }
																	   };
		private const string True = "true";
		private const string False = "false";
		private const string Not = "NOT";

		public ReverseFieldComputerExpressionBuilder(IReversePropertyLookup reversePropertyLookup)
		{
			_reversePropertyLookup = reversePropertyLookup;
			_dispatchTable = new Dictionary<Type, Func<AstNode, string>>
			                 {
				                 { typeof(StringNode), node => Build((StringNode)node) },
				                 { typeof(NumberNode), node => Build((NumberNode)node) },
				                 { typeof(DateNode), node => Build((DateNode)node) },
				                 { typeof(FieldComputerBooleanNode), node => Build((FieldComputerBooleanNode)node) },
				                 { typeof(NilNode), node => Build((NilNode)node) },
				                 { typeof(BinaryExpressionNode), node => Build((BinaryExpressionNode)node) },
								 { typeof(UnaryExpressionNode), node => Build((UnaryExpressionNode)node) },
				                 { typeof(TupleNode), node => Build((TupleNode)node) },
				                 { typeof(IifFunctionNode), node => Build((IifFunctionNode)node) },
				                 { typeof(IsNullFunctionNode), node => Build((IsNullFunctionNode)node) },
				                 { typeof(BetweenFunctionNode), node => Build((BetweenFunctionNode)node) },
				                 { typeof(FunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(MinFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(MaxFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(RoundFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(ConcatFunctionNode), node => Build((ConcatFunctionNode)node) },
				                 { typeof(StrFunctionNode), node => Build((StrFunctionNode)node) },
				                 { typeof(TrimFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(TrimStartFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(TrimEndFunctionNode), node => Build((FunctionNode)node) },
				                 { typeof(FieldCaptionNode), node => Build((FieldCaptionNode)node) },
				                 { typeof(NvlFunctionNode), node => Build((FunctionNode)node) },
								 { typeof(ICaseFunctionNode), node => Build((ICaseFunctionNode)node) },
				                 { typeof(GuidNode), node => Build((GuidNode)node) },
				                 { typeof(ShuntRatingToFactorFunctionNode), node => Build((FunctionNode)node)}
			                 };
		}

		public string Build(AstNode rootNode)
		{
			return Build(rootNode, null, null);
		}

		/// <summary>
		/// Index and IndexParentKeys are instance state, so each call overwrites the values left by
		/// the previous one.
		/// </summary>
		public string Build(AstNode rootNode, int? index, MetaParentKey[] indexParentKeys)
		{
			Index = index;
			IndexParentKeys = indexParentKeys;
			return InnerBuild(rootNode);
		}

		private MetaParentKey[] IndexParentKeys { get; set; }
		private int? Index { get; set; }

		private string InnerBuild(AstNode node)
		{
			if (node == null)
			{
				return null;
			}

			// A node whose exact type is not in the table leaves func null, so InnerBuild returns
			// null for it.
			_dispatchTable.TryGetValue(node.GetType(), out var func);

			return func?.Invoke(node);
		}

		private static string Build(StringNode node)
		{
			// Single quotes are doubled, so it's becomes 'it''s'.
			return "'{0}'".FormatWith(Convert.ToString(node.Value).Replace("'", "''"));
		}

		private static string Build(NumberNode node)
		{
			// Double and decimal values go through decimal with en-US formatting, so 2.5 is always
			// written "2.5"; other numeric types use the node's own text.
			return node.Value.GetType().IsInList(typeof(double), typeof(decimal))
				? Convert.ToDecimal(node.Value)
					.ToString(new System.Globalization.CultureInfo("en-US"))
				: node.AsString;
		}

		private static string Build(DateNode node)
		{
			// Date and Guid nodes throw instead of returning null, so the exception leaves Build
			// and reaches the caller.
			throw new NotSupportedException("Date is not supported in field computer expressions.");
		}

		private static string Build(GuidNode node)
		{
			throw new NotSupportedException("Guid is not supported in field computer expressions.");
		}

		private static string Build(FieldComputerBooleanNode node)
		{
			return node.Value ? True : False;
		}

		private static string Build(NilNode node)
		{
			// Returning null here makes any enclosing binary, IIF, BETWEEN or function node build
			// to null as well.
			return null;
		}

		private string Build(BinaryExpressionNode node)
		{
			var left = InnerBuild(node.Left);
			var right = InnerBuild(node.Right);
			var op = GetBinaryOperator(node.Op);
			if (left == null || right == null)
			{
				return null;
			}

			// Power is written as a function, e.g. a ^ 2 gives "POWER( a, 2 )".
			if (op == "^")
			{
				return "POWER( {0}, {1} )".FormatWith(left, right);
			}

			// The operands swap places, so "x in list" becomes "CONTAINS( list, x )".
			if (op.ToUpper() == "IN")
			{
				return "CONTAINS( {0}, {1} )".FormatWith(right, left);
			}
			
			// Mapped operators are written as words, e.g. "a == b && c" becomes "a = b AND c".
			return "{0} {1} {2}".FormatWith(left, op, right);
		}

		private string Build(UnaryExpressionNode node)
		{
			// The operator is upper-cased so that "not" and "NOT" both match the Not constant.
			var op = node.Op.ToUpper();
			switch (op)
			{
				case Not:
					var not = InnerBuild(node.Argument);
					// An already bracketed argument is joined with no space, e.g. "NOT( x )";
					// otherwise a space separates it, e.g. "NOT x". A null argument builds to null.
					if (not == null)
					{
						return null;
					}
					return not.StartsWith("(") && not.EndsWith(")") ? "NOT{0}".FormatWith(not) : "NOT {0}".FormatWith(not);
				case "-":
					return "-{0}".FormatWith(InnerBuild(node.Argument));
				default:
					return null;
			}
		}

		private string Build(TupleNode node)
		{
			var innerBuild = InnerBuild(node.Expression);
			// The inner spaces give "( a = b )", which is the bracketed form the NOT case joins
			// without a space.
			return innerBuild == null ? null : "( {0} )".FormatWith(innerBuild);
		}

		private string Build(IifFunctionNode node)
		{
			var conditional = InnerBuild(node.Test);
			var trueValue = InnerBuild(node.IfTrue);
			var falseValue = InnerBuild(node.IfFalse);
			// If any of the three parts builds to null, the whole IIF builds to null.
			return conditional == null || trueValue == null || falseValue == null
				       ? null
				       : "IIF({0}, {1}, {2})".FormatWith(conditional, trueValue, falseValue);
		}

		private string Build(BetweenFunctionNode node)
		{
			var value = InnerBuild(node.Value);
			var firstArgument = InnerBuild(node.FirstArgument);
			var secondArgument = InnerBuild(node.SecondArgument);

			return value == null || firstArgument == null || secondArgument == null
				       ? null
				       : "BETWEEN({0}, {1}, {2})".FormatWith(value, firstArgument, secondArgument);
		}

		private string Build(FunctionNode node)
		{
			// The name is lower-cased before matching. alltrim, ltrim and rtrim are renamed and
			// use only their first argument. Any other function is upper-cased with its arguments
			// joined, e.g. min(a, b) gives "MIN( a, b )".
			var functionName = node.FunctionName.ToLower();
			var arguments = node.Arguments.Select(InnerBuild)
				.ToArray();
			if (arguments.Any(arg => arg == null))
			{
				return null;
			}

			switch (functionName)
			{
				case "alltrim":
					return "TRIM( {0} )".FormatWith(arguments[0]);
				case "ltrim":
					return "TRIMSTART( {0} )".FormatWith(arguments[0]);
				case "rtrim":
					return "TRIMEND( {0} )".FormatWith(arguments[0]);
				default:
					var sb = new System.Text.StringBuilder();
					sb.Append(functionName.ToUpper() + "( ");
					sb.Append(arguments.Join(", "));
					sb.Append(" )");
					return sb.ToString();
			}
		}

		private string Build(FieldCaptionNode node)
		{
			// Brackets and outer spaces are removed before lookup, so "[ Load ]" is looked up as
			// "Load" and written as "${key.Value}".
			var caption = node.AsString.Replace("[", "").Replace("]", "").Trim();
			var key = _reversePropertyLookup.GetMetaPropertyKey(caption);
			return "${" + key + ".Value}";
		}

		private string Build(ICaseFunctionNode node)
		{
			// Conditions are built directly through Build(CaseConditionNode), not the dispatch
			// table; each gives a "condition, result" pair.
			var caseConditionNodes = node.CaseConditionNodes.Select(Build)
				.ToArray();

			if (caseConditionNodes.Any(builtCondition => builtCondition == null))
			{
				return null;
			}

			var elseResult = InnerBuild(node.ElseResultNode);
			// A missing else result is left out, giving "ICASE( c1, r1, c2, r2 )" rather than
			// ending with an else value.
			if (elseResult == null)
			{
				return "ICASE( {0} )".FormatWith(caseConditionNodes.Join(", "));
			}

			return "ICASE( {0}, {1} )".FormatWith(caseConditionNodes.Join(", "), elseResult);
		}

		private string Build(CaseConditionNode node)
		{
			var condition = InnerBuild(node.ConditionNode);
			var result = InnerBuild(node.ResultNode);
			if (condition == null || result == null)
			{
				return null;
			}

			return "{0}, {1}".FormatWith(condition, result);
		}

		private string GetBinaryOperator(string op)
		{
			var lowerOp = op.ToLower();
			// Matching is case-insensitive, so "AND" and "and" both map to "AND".
			return _binaryOperators.ContainsKey(lowerOp) ? _binaryOperators[lowerOp] : op;
		}
	}
}
