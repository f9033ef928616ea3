/*
 * Turns a parsed DSL syntax tree back into expression text, writing booleans and dates with a
 * caller-supplied culture. Transform starts the walk, and InnerBuild looks up the node's exact
 * runtime type in a static dispatch table. It then calls the matching Build overload, which goes
 * back through InnerBuild for each child node, so output is assembled depth-first from left to
 * right. Most function node types share the generic FunctionNode overload, which writes name(arg,
 * arg). The table is filled once in a static initializer and only read afterwards, so one instance
 * holds no state between calls.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using Ast;

    using Irony.Interpreter.Ast;

    /// <summary>
    /// Implements ICultureDependentExpressionTransformer. Its only public entry point is Transform;
    /// every Build overload is private and is reached through the dispatch table.
    /// </summary>
    public class CultureDependentExpressionTransformer : ICultureDependentExpressionTransformer
    {
        #region Fields

        /// <summary>
        /// Maps a node's exact runtime type to a lambda that casts the node and calls the right
        /// Build overload. The lambda receives the transformer as its first argument so that the
        /// static table can call private instance methods. Entries that cast to FunctionNode need
        /// their key type to derive from FunctionNode, otherwise the cast throws
        /// InvalidCastException. A new node type needs its own entry here, because lookup does not
        /// fall back to base types.
        /// </summary>
        private static readonly Dictionary<Type, Func<CultureDependentExpressionTransformer, AstNode, CultureInfo, string>>
            _dispatchTable = new Dictionary<Type, Func<CultureDependentExpressionTransformer, AstNode, CultureInfo, string>>
                                 {
                                         {
                                             typeof(AddHoursNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(AddDaysNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(AddMonthsNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(AddYearsNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(ArrayLiteralNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((ArrayLiteralNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(BetweenFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(BinaryExpressionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((BinaryExpressionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(BooleanNode),
                                             (builder, node, cultureInfo) => builder.Build((BooleanNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(ConcatFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(ContainsFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(DateNode),
                                             (builder, node, cultureInfo) => builder.Build((DateNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(DateTimePartNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((DateTimePartNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(DateAddNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(DateDiffNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(FirstOfMonthNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(FunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(GuidNode),
                                             (builder, node, cultureInfo) => builder.Build((GuidNode)node)
                                         },
                                         {
                                             typeof(ICaseFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((ICaseFunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(IdNode),
                                             (builder, node, cultureInfo) => builder.Build((IdNode)node)
                                         },
                                         {
                                             typeof(IifFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(IsNullFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(LiteralNode),
                                             (builder, node, cultureInfo) => builder.Build((LiteralNode)node)
                                         },
                                         {
                                             typeof(LocalizeFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(MaxFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(MinFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(NewIdNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((NewIdNode)node)
                                         },
                                         {
                                             typeof(NilNode),
                                             (builder, node, cultureInfo) => builder.Build((NilNode)node)
                                         },
                                         {
                                             typeof(NumberNode),
                                             (builder, node, cultureInfo) => builder.Build((NumberNode)node)
                                         },
                                         {
                                             typeof(NvlFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(ObjectPropertyNode),
                                             (builder, node, cultureInfo) => builder.Build((ObjectPropertyNode)node)
                                         },
                                         {
                                             typeof(RoundFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(ShuntRatingToFactorFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(StrFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(StringNode),
                                             (builder, node, cultureInfo) => builder.Build((StringNode)node)
                                         },
                                         {
                                             typeof(SystemFieldNode),
                                             (builder, node, cultureInfo) => builder.Build((SystemFieldNode)node)
                                         },
                                         {
                                             typeof(TodayNode),
                                             (builder, node, cultureInfo) => builder.Build((TodayNode)node)
                                         },
                                         {
                                             typeof(TrimEndFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(TrimFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(TrimStartFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(TruncateTimeFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(TupleNode),
                                             (builder, node, cultureInfo) => builder.Build((TupleNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(UnaryExpressionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((UnaryExpressionNode)node, cultureInfo)
                                         },
                                         {
                                             typeof(YearFunctionNode),
                                             (builder, node, cultureInfo) =>
                                                 builder.Build((FunctionNode)node, cultureInfo)
                                         }
                                 };

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// rootNode must be non-null, because InnerBuild calls GetType on it. Its type must also be
        /// in the table, since InnerBuild returns null for unknown types and Trim is then called on
        /// that result. Trim only strips whitespace at the two ends; the single spaces that Build
        /// places around operators stay as they are.
        /// </summary>
        public string Transform(AstNode rootNode, CultureInfo culture)
        {
            return this.InnerBuild(rootNode, culture).Trim();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Flattens the case into positional arguments: condition1, result1, condition2, result2,
        /// and so on, with the else result last if there is one. For example, two cases plus an
        /// else give five arguments.
        /// </summary>
        private static IEnumerable<AstNode> AllCaseNodes(ICaseFunctionNode node)
        {
            var cases = new List<AstNode>();
            foreach (var caseConditionNode in node.CaseConditionNodes)
            {
                AllCaseConditionNodes(caseConditionNode, cases);
            }
            // An else that is null or a NilNode is left out rather than written as "null". Without
            // an else, two cases give ICASE(c1, r1, c2, r2); with an else x they give ICASE(c1,
            // r1, c2, r2, x).
            if (node.ElseResultNode != null && !(node.ElseResultNode is NilNode))
            {
                cases.Add(node.ElseResultNode);
            }
            return cases;
        }

        /// <summary>
        /// The condition must be added before its result, because the pairs are read by position in
        /// the joined ICASE argument list.
        /// </summary>
        private static void AllCaseConditionNodes(CaseConditionNode conditionNode, ICollection<AstNode> list)
        {
            list.Add(conditionNode.ConditionNode);
            list.Add(conditionNode.ResultNode);
        }

        /// <summary>
        /// Joins the already-built arguments with a comma and a space inside parentheses. For
        /// example, "ROUND" with ["$o.v", "2"] gives "ROUND($o.v, 2)", and an empty array gives
        /// "ROUND()".
        /// </summary>
        private static string BuildFunctionResult(string functionName, string[] args)
        {
            var sb = new StringBuilder();
            sb.Append(functionName);
            sb.Append("(");
            sb.Append(string.Join(", ", args));
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Returns null for any type missing from the table, including subclasses of listed types,
        /// since the key is GetType() and not a type test. A null child result becomes empty text
        /// in StringBuilder.Append and string.Join, so an unmapped child drops out of the output
        /// without an error.
        /// </summary>
        private string InnerBuild(AstNode rootNode, CultureInfo culture)
        {
            Func<CultureDependentExpressionTransformer, AstNode, CultureInfo, string> action;
            // The bool result of TryGetValue is ignored; on a miss, action is left null, and the
            // check below uses that.
            _dispatchTable.TryGetValue(rootNode.GetType(), out action);
            if (action != null)
            {
                return action(this, rootNode, culture);
            }
            return null;
        }

        /// <summary>
        /// Writes left, operator and right separated by single spaces, with no parentheses of its
        /// own. For example, with Op "+" the result is "a + b". Any grouping in the output comes
        /// only from TupleNode, which wraps its expression in parentheses.
        /// </summary>
        private string Build(BinaryExpressionNode node, CultureInfo cultureInfo)
        {
            var sb = new StringBuilder();
            sb.Append(this.InnerBuild(node.Left, cultureInfo));
            sb.Append(" ");
            sb.Append(node.Op);
            sb.Append(" ");
            sb.Append(this.InnerBuild(node.Right, cultureInfo));
            return sb.ToString();
        }

        /// <summary>
        /// A null Symbol gives an empty string instead of null, so a missing identifier leaves no
        /// text but still counts as built.
        /// </summary>
        private string Build(IdNode node)
        {
            return node.Symbol ?? "";
        }

        /// <summary>
        /// string.Format without a provider uses the current thread culture, not the cultureInfo
        /// passed to Transform. A numeric Value held here can therefore print with a comma decimal
        /// separator under some thread cultures.
        /// </summary>
        private string Build(LiteralNode node)
        {
            return string.Format("{0}", node.Value);
        }

        private string Build(NumberNode node)
        {
            // The invariant culture fixes the number format whatever the thread culture or
            // argument: 1.5 always prints as "1.5".
            return string.Format(CultureInfo.InvariantCulture, "{0}", node.Value);
        }

        private string Build(StringNode node)
        {
            // Each single quote inside the value is doubled before wrapping, so It's becomes
            // 'It''s'. A null Value formats as empty text and gives ''.
            return string.Format("'{0}'", node.Value == null ? null : node.Value.ToString().Replace("'", "''"));
        }

        private string Build(GuidNode node)
        {
            // Wraps the value's default text form in Guid('...'), with no quote escaping.
            return string.Format("Guid('{0}')", node.Value);
        }

        private string Build(ArrayLiteralNode node, CultureInfo cultureInfo)
        {
            // Each element is built recursively, so elements can be any mapped node type. Three
            // elements give "[a, b, c]" and an empty array gives "[]".
            var list = node.ValueAstNodes.Select(x => this.InnerBuild(x, cultureInfo)).ToArray();
            var result = string.Join(", ", list);
            return "[" + result + "]";
        }

        private string Build(ICaseFunctionNode node, CultureInfo cultureInfo)
        {
            // The function name is always written as ICASE, and its arguments come from the
            // flattened condition and result list built by AllCaseNodes.
            var lst = AllCaseNodes(node).Select(arg => this.InnerBuild(arg, cultureInfo)).ToArray();
            return BuildFunctionResult("ICASE", lst);
        }

        private string Build(TupleNode node, CultureInfo cultureInfo)
        {
            // Restores the parentheses that the source grouped with. For example, a tuple holding
            // a + b gives "(a + b)", which keeps the grouping when it is nested inside another
            // binary expression.
            var sb = new StringBuilder();
            sb.Append("(");
            sb.Append(this.InnerBuild(node.Expression, cultureInfo));
            sb.Append(")");
            return sb.ToString();
        }

        private string Build(UnaryExpressionNode node, CultureInfo cultureInfo)
        {
            // Always puts one space between operator and operand. For example, Op "-" with
            // argument 5 gives "- 5".
            var sb = new StringBuilder();
            sb.Append(node.Op);
            sb.Append(" ");
            sb.Append(this.InnerBuild(node.Argument, cultureInfo));
            return sb.ToString();
        }

        private string Build(BooleanNode node, CultureInfo cultureInfo)
        {
            // Boolean.ToString(IFormatProvider) ignores the provider and returns "True" or
            // "False", so cultureInfo has no effect on the output.
            return node.Value.ToString(cultureInfo);
        }

        /// <summary>
        /// The "G" format gives the culture's short date followed by its long time. The text inside
        /// DATE('...') is therefore only readable back under the same culture, not as a DSL date
        /// literal, which is read with the invariant culture.
        /// </summary>
        private string Build(DateNode node, CultureInfo cultureInfo)
        {
            return "DATE('" + node.Value.ToString("G", cultureInfo) + "')";
        }

        private string Build(DateTimePartNode node, CultureInfo cultureInfo)
        {
            // Emits the node's stored AsString text unchanged; cultureInfo is not used.
            return node.AsString;
        }

        private string Build(NilNode node)
        {
            // The same literal text is returned for every nil node.
            return "null";
        }

        private string Build(FunctionNode node, CultureInfo cultureInfo)
        {
            // Shared by every node type whose table entry casts to FunctionNode. The function name
            // comes from the node, and the arguments are built recursively in their original
            // order.
            var lst = node.Arguments.Select(arg => this.InnerBuild(arg, cultureInfo)).ToArray();
            return BuildFunctionResult(node.FunctionName, lst);
        }

        private string Build(SystemFieldNode node)
        {
            // Two forms exist. Without an attribute the output is ${Parent.Property}; with one it
            // is ${Parent.Property.Attribute}.
            if (!node.IsAttributeSpecified)
            {
                return "${" + node.ParentName + "." + node.Property + "}";
            }

            return "${" + node.ParentName + "." + node.Property + "." + node.Attribute + "}";
        }

        private string Build(TodayNode node)
        {
            // A fixed token; nothing is read from the node.
            return "#{TODAY}";
        }

        private string Build(NewIdNode node)
        {
            // A fixed token; nothing is read from the node.
            return "#{NEWID}";
        }

        private string Build(ObjectPropertyNode node)
        {
            // Writes $Object.Variable without braces, unlike the ${...} form used for system
            // fields. A null name part becomes empty text in the concatenation.
            return "$" + node.ObjectName + "." + node.VariableName;
        }

        #endregion
    }
}
