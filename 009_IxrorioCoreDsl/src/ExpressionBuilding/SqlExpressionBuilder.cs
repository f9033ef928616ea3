/*
 * Translates a parsed DSL syntax tree of Irony AstNode objects into the text of a T-SQL
 * expression. Build hands the root to InnerBuild, which looks up the node's exact runtime type in
 * a static dispatch table and calls the matching typed overload; each overload renders its
 * children by calling InnerBuild again and splices the fragments into SQL text. Binary, unary, IIF
 * and CASE nodes ask the injected type resolver for operand types, so they can add NVARCHAR casts,
 * turn date arithmetic into DATEADD/DATEDIFF, and switch between predicates and bit values, which
 * T-SQL keeps apart. System fields and object properties are handed to the injected context and
 * statement builder. Apart from the three injected services, all working state is held in locals,
 * so separate Build calls do not affect each other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Meldemex.Core.Extensions;
using Irony.Interpreter.Ast;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
#pragma warning disable 1591 // xml comments

    /// <summary>
    /// Turns one expression tree into one SQL expression string; callers run Build once per tree.
    /// </summary>
    public class SqlExpressionBuilder
    {
        /// <summary>
        /// Supplies the SQL text for system field references (parent, property, attribute).
        /// </summary>
        private readonly ISqlExpressionContext _sqlExpressionContext;
        /// <summary>
        /// Gives the CLR type of any node; coercion, autocasting and date arithmetic depend on it.
        /// </summary>
        private readonly IExpressionTypeResolver _expressionTypeResolver;
        /// <summary>
        /// Renders ObjectPropertyNode references; a property it cannot render causes an exception.
        /// </summary>
        private readonly IDslExpressionSqlStatementBuilder _dslExpressionSqlStatementBuilder;

        /// <summary>
        /// Stores the three collaborators as given; none of them is used until Build runs.
        /// </summary>
        public SqlExpressionBuilder(
            ISqlExpressionContext sqlExpressionContext,
            IExpressionTypeResolver expressionTypeResolver,
            IDslExpressionSqlStatementBuilder dslExpressionSqlStatementBuilder)
        {
            _sqlExpressionContext = sqlExpressionContext;
            _expressionTypeResolver = expressionTypeResolver;
            _dslExpressionSqlStatementBuilder = dslExpressionSqlStatementBuilder;
        }

        /// <summary>
        /// Maps each node's exact runtime type to the typed InnerBuild overload that renders it. A
        /// node type that is not a key here renders as null. RoundFunctionNode is cast to
        /// FunctionNode, so it is rendered as a generic call under its own FunctionName.
        /// </summary>
        private static readonly Dictionary<Type, Func<SqlExpressionBuilder, AstNode, string>> _dispatchTable = new Dictionary<Type, Func<SqlExpressionBuilder, AstNode, string>>
            {
                { typeof (AddHoursNode), (builder, node) => builder.InnerBuild((AddHoursNode)node) },
                { typeof (AddDaysNode), (builder, node) => builder.InnerBuild((AddDaysNode)node) },
                { typeof (AddMonthsNode), (builder, node) => builder.InnerBuild((AddMonthsNode)node) },
                { typeof (AddYearsNode), (builder, node) => builder.InnerBuild((AddYearsNode)node) },
                { typeof (ArrayLiteralNode), (builder, node) => builder.InnerBuild((ArrayLiteralNode)node) },
                { typeof (BetweenFunctionNode), (builder, node) => builder.InnerBuild((BetweenFunctionNode)node) },
                { typeof (BinaryExpressionNode), (builder, node) => builder.InnerBuild((BinaryExpressionNode)node) },
                { typeof (BooleanNode), (builder, node) => builder.InnerBuild((BooleanNode)node) },
                { typeof (CaseConditionNode), (builder, node) => builder.InnerBuild((CaseConditionNode)node) },
                { typeof (ConcatFunctionNode), (builder, node) => builder.InnerBuild((ConcatFunctionNode)node) },
                { typeof (ContainsFunctionNode), (builder, node) => builder.InnerBuild((ContainsFunctionNode)node) },
                { typeof (DateNode), (builder, node) => builder.InnerBuild((DateNode)node) },
                { typeof (DateAddNode), (builder, node) => builder.InnerBuild((DateAddNode)node) },
                { typeof (DateDiffNode), (builder, node) => builder.InnerBuild((DateDiffNode)node) },
                { typeof (DateTimePartNode), (builder, node) => builder.InnerBuild((DateTimePartNode)node) },
                { typeof (FirstOfMonthNode), (builder, node) => builder.InnerBuild((FirstOfMonthNode)node) },
                { typeof (FunctionNode), (builder, node) => builder.InnerBuild((FunctionNode)node) },
                { typeof (GuidNode), (builder, node) => builder.InnerBuild((GuidNode)node) },
                { typeof (ICaseFunctionNode), (builder, node) => builder.InnerBuild((ICaseFunctionNode)node) },
                { typeof (IdNode), (builder, node) => builder.InnerBuild((IdNode)node) },
                { typeof (IifFunctionNode), (builder, node) => builder.InnerBuild((IifFunctionNode)node) },
                { typeof (IsNullFunctionNode), (builder, node) => builder.InnerBuild((IsNullFunctionNode)node) },
                { typeof (LiteralNode), (builder, node) => builder.InnerBuild((LiteralNode)node) },
                { typeof (LocalizeFunctionNode), (builder, node) => builder.InnerBuild((LocalizeFunctionNode)node) },
                { typeof (MaxFunctionNode), (builder, node) => builder.InnerBuild((MaxFunctionNode)node) },
                { typeof (MinFunctionNode), (builder, node) => builder.InnerBuild((MinFunctionNode)node) },
                { typeof (NewIdNode), (builder, node) => builder.InnerBuild((NewIdNode)node) },
                { typeof (NilNode), (builder, node) => builder.InnerBuild((NilNode)node) },
                { typeof (NumberNode), (builder, node) => builder.InnerBuild((NumberNode)node) },
                { typeof (NvlFunctionNode), (builder, node) => builder.InnerBuild((NvlFunctionNode)node) },
                { typeof (ObjectPropertyNode), (builder, node) => builder.InnerBuild((ObjectPropertyNode)node) },
                { typeof (RoundFunctionNode), (builder, node) => builder.InnerBuild((FunctionNode)node) },
                { typeof (ShuntRatingToFactorFunctionNode), (builder, node) => builder.InnerBuild((ShuntRatingToFactorFunctionNode)node) },
                { typeof (StrFunctionNode), (builder, node) => builder.InnerBuild((StrFunctionNode)node) },
                { typeof (StringNode), (builder, node) => builder.InnerBuild((StringNode)node) },
                { typeof (SystemFieldNode), (builder, node) => builder.InnerBuild((SystemFieldNode)node) },
                { typeof (TodayNode), (builder, node) => builder.InnerBuild((TodayNode)node) },
                { typeof (TrimEndFunctionNode), (builder, node) => builder.InnerBuild((TrimEndFunctionNode)node) },
                { typeof (TrimFunctionNode), (builder, node) => builder.InnerBuild((TrimFunctionNode)node) },
                { typeof (TrimStartFunctionNode), (builder, node) => builder.InnerBuild((TrimStartFunctionNode)node) },
                { typeof (TruncateTimeFunctionNode), (builder, node) => builder.InnerBuild((TruncateTimeFunctionNode)node) },
                { typeof (TupleNode), (builder, node) => builder.InnerBuild((TupleNode)node) },
                { typeof (UnaryExpressionNode), (builder, node) => builder.InnerBuild((UnaryExpressionNode)node) },
                { typeof (YearFunctionNode), (builder, node) => builder.InnerBuild((YearFunctionNode)node) }
            };

        private static readonly Dictionary<Type, string> _dotNetTypeToSqlDataType = new Dictionary<Type, string>
            {
                { typeof (long), "bigint" },
                { typeof (int), "int" },
                { typeof (bool), "bit" },
                { typeof (TimeSpan), "time" },
                { typeof (DateTime), "datetime2(3)" },
                { typeof (decimal), "decimal" },
                { typeof (string), "nvarcharmax" },
                { typeof (Guid), "uniqueidentifier" }
            };

        /// <summary>
        /// Holds a binary node with the resolved types and the rendered text of both operands. The
        /// helper steps rewrite ParsedLeft and ParsedRight in place, so each step sees the changes
        /// made by the steps before it.
        /// </summary>
        private class BinaryExpressionParseInfo
        {
            public BinaryExpressionNode Node { get; set; }
            public Type LeftUnderlyingType { get; set; }
            public Type RightUnderlyingType { get; set; }
            public string ParsedLeft { get; set; }
            public string ParsedRight { get; set; }
        }

        /// <summary>
        /// Public entry point; returns null when the root's type is not in the dispatch table.
        /// </summary>
        public string Build(AstNode rootNode)
        {
            return InnerBuild(rootNode);
        }

        /// <summary>
        /// Removes any number of nested parenthesis nodes, so ((a and b)) gives the inner
        /// BinaryExpressionNode. Coercion checks the kind of that inner node, while the rendered
        /// text keeps its parentheses.
        /// </summary>
        private AstNode UnWrapTuple(AstNode node)
        {
            TupleNode tn = node as TupleNode;
            if (tn != null)
            {
                return UnWrapTuple(tn.Expression);
            }
            return node;
        }

        /// <summary>
        /// Central dispatcher that every recursive step goes through. The lookup uses GetType, so a
        /// subclass of a listed node type is not matched and yields null.
        /// </summary>
        private string InnerBuild(AstNode node)
        {
            Func<SqlExpressionBuilder, AstNode, string> build;
            _dispatchTable
                .TryGetValue(node.GetType(), out build);
            if (build != null)
            {
                var sqlFragment = build(this, node);
                // A null fragment is passed up unchanged, so the caller decides how to handle it.
                if (sqlFragment == null) return null;
                // Trimming removes padding added by overloads such as SystemFieldNode and
                // YearFunctionNode, so fragments join cleanly with single spaces.
                return sqlFragment.Trim();
            }
            return null;
        }

        /// <summary>
        /// Renders "left op right" after a fixed series of rewrites: date arithmetic, LIKE
        /// wildcards, string autocast, predicate/value coercion, and finally the NULL-aware
        /// operator.
        /// </summary>
        private string InnerBuild(BinaryExpressionNode node)
        {
            // Both operand types come from the original nodes, and both sides are rendered before
            // any rewrite takes place.
            var parseInfo = new BinaryExpressionParseInfo
            {
                Node = node,
                LeftUnderlyingType = GetUnderlyingType(node.Left),
                RightUnderlyingType = GetUnderlyingType(node.Right),
                ParsedLeft = InnerBuild(node.Left),
                ParsedRight = InnerBuild(node.Right)
            };

            // look for date/number addition
            string builtStatement = null;
            // Date arithmetic returns early because it replaces the whole expression, so none of
            // the later rewrites apply to it.
            if (TryBuildImplicitDateTimeConversion(parseInfo, out builtStatement))
            {
                return builtStatement;
            }

            if (node.Op.ToUpper() == "LIKE")
            {
                // The DSL uses * as its wildcard. It is replaced anywhere in the rendered right
                // side, so N'ab*' becomes N'ab%'.
                parseInfo.ParsedRight = parseInfo.ParsedRight.Replace("*", "%");
            }

            // Runs before coercion so that the NVARCHAR wrapper is inside any boolean or bit
            // conversion added afterwards.
            AutocastToNvarchar(parseInfo);

            // AND and OR need predicates on both sides, so operands that are values are turned
            // into comparisons such as CAST(x as bit) = 1.
            if (IsBinaryBooleanLogicOp(node))
            {
                CoerceValueOperandsToBooleanExpressions(parseInfo);
            }
            else
            {
                // Every other operator compares or computes values, so operands that are
                // predicates are turned into 1/0 CASE expressions.
                CoerceBooleanOperandsToValueExpressions(parseInfo);
            }

            // A right-hand NilNode turns = into IS and <> into IS NOT, because "x = NULL" is never
            // true in T-SQL.
            var operatorString = BuildOperator(node, node.Right is NilNode);
            // With the operator rewritten, a = NULL renders as "a IS NULL".
            builtStatement = "{0} {1} {2}".FormatWith(parseInfo.ParsedLeft, operatorString, parseInfo.ParsedRight);
            return builtStatement;
        }

        /// <summary>
        /// When exactly one operand is a string, the other operand is converted to NVARCHAR(MAX) so
        /// both sides are compared as text. For example, an int column compared with N'5' gives
        /// CONVERT(NVARCHAR(MAX), col) = N'5'.
        /// </summary>
        private static void AutocastToNvarchar(BinaryExpressionParseInfo parseInfo)
        {
            // if either operand is a string then cast the other to varchar for comparison
            if ((parseInfo.LeftUnderlyingType != typeof(string)) && (parseInfo.RightUnderlyingType != typeof(string)) ||
                (parseInfo.LeftUnderlyingType == typeof(string)) && (parseInfo.RightUnderlyingType == typeof(string)))
            {
                // Both operands are strings, or neither is, so nothing needs converting.
                return;
            }

            // do not cast if node.Left or node.Right is an explicit NULL VALUE because it breaks comparison T-sql like "bar = NULL"
            if ((parseInfo.Node.Left is NilNode) || (parseInfo.Node.Right is NilNode) ||
                (parseInfo.ParsedLeft.ToUpper().Trim() == "NULL") ||
                (parseInfo.ParsedRight.ToUpper().Trim() == "NULL"))
            {
                // This guard checks both the node type and the rendered text, so a NULL produced
                // by any kind of node is also left unconverted.
                return;
            }

            // Only the side that is not a string gets the wrapper, and no more than one side is
            // ever changed.
            if (parseInfo.LeftUnderlyingType != typeof(string))
            {
                parseInfo.ParsedLeft = "CONVERT(NVARCHAR(MAX), {0})".FormatWith(parseInfo.ParsedLeft);
                return;
            }
            parseInfo.ParsedRight = "CONVERT(NVARCHAR(MAX), {0})".FormatWith(parseInfo.ParsedRight);
        }

        /// <summary>
        /// Handles + and - when at least one side is a DateTime. It returns true together with the
        /// full statement, or returns false and leaves the binary rendering to continue normally.
        /// </summary>
        private bool TryBuildImplicitDateTimeConversion(BinaryExpressionParseInfo parseInfo, out string statement)
        {
            statement = null;

            var leftIsDateTime = parseInfo.LeftUnderlyingType == typeof(DateTime);
            var rightIsDateTime = parseInfo.RightUnderlyingType == typeof(DateTime);
            // Without a DateTime on either side there is no date arithmetic to rewrite.
            if (!leftIsDateTime && !rightIsDateTime)
            {
                return false;
            }

            // Every other operator, such as a comparison, keeps the normal binary path even when
            // dates are involved.
            if (parseInfo.Node.Op != "-" && parseInfo.Node.Op != "+")
            {
                // these are the only operators I want to even try converting
                return false;
            }

            // Date minus date gives a whole number of days computed from hours. If left is 60
            // hours after right, 60/24.0 = 2.5 and CEILING gives 3. If left is 60 hours before
            // right, -2.5 goes through FLOOR to give -3. The result is rounded away from zero.
            if (parseInfo.Node.Op == "-" && leftIsDateTime && rightIsDateTime)
            {
                // The arguments are ordered so that ParsedRight is the DATEDIFF start and
                // ParsedLeft is the end, which makes the sign follow left minus right.
                statement = ("CONVERT(int, CASE WHEN {0} > {1} THEN FLOOR(DATEDIFF(hh, {0}, {1})/24.0) " +
                             "ELSE CEILING(DATEDIFF(hh, {0}, {1})/24.0) END)")
                    .FormatWith(parseInfo.ParsedRight, parseInfo.ParsedLeft);
                return true;
            }

            // Only int, long and decimal count as numbers here. Any other type paired with a date
            // falls through and returns false.
            var leftIsNumeric = parseInfo.LeftUnderlyingType == typeof(int) ||
                                parseInfo.LeftUnderlyingType == typeof(long) ||
                                parseInfo.LeftUnderlyingType == typeof(decimal);

            var rightIsNumeric = parseInfo.RightUnderlyingType == typeof(int) ||
                                 parseInfo.RightUnderlyingType == typeof(long) ||
                                 parseInfo.RightUnderlyingType == typeof(decimal);

            // A date plus or minus a number is treated as adding days. Subtracting multiplies the
            // number by -1, so d - 3 renders as DATEADD(d, (3 * -1), d).
            if (leftIsDateTime && rightIsNumeric)
            {
                // support simple date time addition...oh c'mon you know u want it :)
                // this is presumed to be days that are being added.
                parseInfo.ParsedRight = parseInfo.Node.Op == "-"
                    ? "(" + parseInfo.ParsedRight + " * -1)"
                    : parseInfo.ParsedRight;

                // DATEADD receives the day count first and the date second, matching the T-SQL
                // argument order.
                statement = "DATEADD(d, {0}, {1})"
                    .FormatWith(parseInfo.ParsedRight, parseInfo.ParsedLeft);
                return true;
            }

            // Mirror of the case above, for when the number is written first, as in 3 + d.
            if (rightIsDateTime && leftIsNumeric)
            {
                // support simple date time addition...oh c'mon you know u want it :)
                // this is presumed to be days that are being added.
                parseInfo.ParsedLeft = parseInfo.Node.Op == "-"
                    ? "(" + parseInfo.ParsedLeft + " * -1)"
                    : parseInfo.ParsedLeft;

                // The operands are swapped into DATEADD order, so the date is always the last
                // argument.
                statement = "DATEADD(d, {0}, {1})"
                    .FormatWith(parseInfo.ParsedLeft, parseInfo.ParsedRight);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Renders a substring test, with the second argument searched for inside the first. Both
        /// arguments are required; only the first two are read.
        /// </summary>
        private string InnerBuild(ContainsFunctionNode node)
        {
            var args = node.Arguments.ToArray();
            var valueColumn = InnerBuild(args[0]);
            var valueToFind = InnerBuild(args[1]);

            // An empty or NULL operand cannot take part in the LIKE test.
            if (string.IsNullOrEmpty(valueColumn) || string.IsNullOrEmpty(valueToFind) ||
                valueColumn.ToUpper().Trim() == "NULL" || valueToFind.ToUpper().Trim() == "NULL")
            {
                // "1=0" is a predicate that is always false, so a contains test on NULL matches
                // nothing.
                return "1=0";
            }
            // The search value is joined to % wildcards in SQL, so it can be any string expression
            // and not only a literal.
            return valueColumn + " LIKE N'%' + " + valueToFind + " + N'%'";
        }

        /// <summary>
        /// Returns the operator unchanged unless the right leaf is a NilNode. Only =, &lt;&gt; and
        /// != are rewritten, and other operators stay as written even against NULL.
        /// </summary>
        private string BuildOperator(BinaryExpressionNode node, bool rightLeafIsNullNode)
        {
            if (!rightLeafIsNullNode)
            {
                return node.Op;
            }

            switch (node.Op)
            {
                case "=":
                    return "IS";
                case "<>":
                case "!=":
                    return "IS NOT";
                default:
                    return node.Op;
            }
        }

        /// <summary>
        /// The identifier symbol is used verbatim as a column or name reference; a missing symbol
        /// gives an empty string.
        /// </summary>
        private string InnerBuild(IdNode node)
        {
            return node.Symbol ?? "";
        }

        /// <summary>
        /// Literal values are inserted as their plain string form, without quoting or escaping.
        /// </summary>
        private string InnerBuild(LiteralNode node)
        {
            return $@"{node.Value}";
        }

        /// <summary>
        /// InvariantCulture keeps '.' as the decimal separator whatever the current culture is, so
        /// 1.5 never renders as 1,5.
        /// </summary>
        private string InnerBuild(NumberNode node)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}", node.Value);
        }

        /// <summary>
        /// Renders a Unicode string literal. Embedded quotes are doubled, so O'Brien becomes
        /// N'O''Brien'.
        /// </summary>
        private string InnerBuild(StringNode node)
        {
            var value = $"{node.Value}";
            return $@"N'{value.Replace("'", "''")}'";
        }

        /// <summary>
        /// Keeps the DSL's explicit parentheses around the rendered inner expression.
        /// </summary>
        private string InnerBuild(TupleNode node)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(");
            sb.Append(InnerBuild(node.Expression));
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Renders NOT and prefix operators. The path depends on whether the unary node itself is
        /// boolean, whether its argument is boolean, or neither.
        /// </summary>
        private string InnerBuild(UnaryExpressionNode node)
        {
            var builtStatement = InnerBuild(node.Argument);
            var nodeOp = node.Op.ToLower();

            StringBuilder sb = new StringBuilder();
            // Inner parentheses are removed so that coercion checks the kind of the actual operand
            // node.
            var unwrappedArg = UnWrapTuple(node.Argument);
            // The type of the whole unary node decides whether a predicate is needed, such as "not
            // x" used as a condition.
            var nodeOpType = GetUnderlyingType(node);
            sb.Append("(");

            // The result is a predicate: NOT wraps the operand as NOT (...) or compares it with <>
            // 1.
            if (nodeOpType == typeof(bool))
            {
                CoerceToBooleanExpression(sb, unwrappedArg, builtStatement, nodeOp == "not");
                sb.Append(")");
                return sb.ToString();
            }
            // The node yields a value but its argument is boolean, so the predicate becomes a 1/0
            // bit and negation swaps the CASE outputs.
            var argumentType = GetUnderlyingType(unwrappedArg);
            if (argumentType == typeof(bool))
            {
                CoerceBooleanExpressionToBit(sb, unwrappedArg, builtStatement, nodeOp == "not");
                sb.Append(")");
                return sb.ToString();
            }

            // NOT is only defined here for boolean operands. Any other type raises
            // NotSupportedException.
            if (nodeOp == "not")
            {
                throw new NotSupportedException("The argumentType " + argumentType.Name +
                                                " is not compatible with the NOT operator. (AstNode " +
                                                unwrappedArg.GetType().Name + ")");
            }

            // Other prefix operators are written before the operand with a space, so -x renders as
            // "(- x)".
            sb.Append(node.Op);
            sb.Append(" ");
            sb.Append(builtStatement);
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Booleans are rendered as bit values 1 and 0, not as predicates. Contexts that need a
        /// condition compare them with 1.
        /// </summary>
        private string InnerBuild(BooleanNode node)
        {
            if (node.Value == false)
            {
                return "0";
            }
            return "1";
        }

        /// <summary>
        /// The round-trip "o" format keeps full date and time precision, and DATETIME2(3) keeps
        /// millisecond precision.
        /// </summary>
        private string InnerBuild(DateNode node)
        {
            return $@"CONVERT(DATETIME2(3), '{node.Value:o}')";
        }

        /// <summary>
        /// The GUID is written as a quoted string literal for SQL Server to convert to
        /// uniqueidentifier.
        /// </summary>
        private string InnerBuild(GuidNode node)
        {
            return "'{0}'".FormatWith(node.Value);
        }

        /// <summary>
        /// Builds a table value constructor with one row per element, aliased vals(val). It is
        /// shaped to follow FROM in the MIN/MAX aggregate query.
        /// </summary>
        private string InnerBuild(ArrayLiteralNode node)
        {
            // Each element sits in its own parentheses as a one-column row, so [1, 2] gives (1),
            // (2).
            var result = node.ValueAstNodes.Select(x => "(" + InnerBuild(x) + ")");
            var vals = string.Join(",\r\n\t", result);
            // The alias vals(val) supplies the column name that
            // BuildInlineAggregateSelectStatement aggregates.
            return "(values \r\n\t" + vals + "\r\n) as vals(val)";
        }

        /// <summary>
        /// Generic call nodes use the DSL function name verbatim as the SQL function name.
        /// </summary>
        private string InnerBuild(FunctionNode node)
        {
            return InnerBuild(node, node.FunctionName);
        }

        /// <summary>
        /// The amount comes before the date, matching T-SQL DATEADD argument order; the three
        /// helpers below follow the same order.
        /// </summary>
        private string InnerBuild(AddHoursNode node)
        {
            return "DATEADD(HOUR, " + InnerBuild(node.HoursToAdd) + ", " + InnerBuild(node.DateToAddTo) + ")";
        }

        private string InnerBuild(AddDaysNode node)
        {
            return "DATEADD(DAY, " + InnerBuild(node.DaysToAdd) + ", " + InnerBuild(node.DateToAddTo) + ")";
        }

        private string InnerBuild(AddMonthsNode node)
        {
            return "DATEADD(MONTH, " + InnerBuild(node.MonthsToAdd) + ", " + InnerBuild(node.DateToAddTo) + ")";
        }

        private string InnerBuild(AddYearsNode node)
        {
            return "DATEADD(YEAR, " + InnerBuild(node.YearsToAdd) + ", " + InnerBuild(node.DateToAddTo) + ")";
        }

        /// <summary>
        /// Builds the text 'year/month/1' from the date parts and casts it back, so a date in month
        /// 3 of year Y becomes Y/3/1 at midnight.
        /// </summary>
        private string InnerBuild(FirstOfMonthNode node)
        {
            // returns datetime portion with time set at zero
            return string.Format(
                "CAST( CAST( DATEPART(yy, {0}) as VARCHAR(25) ) + '/' + CAST( DATEPART(mm, {0}) as VARCHAR(25) ) + '/1' as DATETIME2(3) )",
                InnerBuild(node.DateToUse));
        }

        /// <summary>
        /// The node supplies its own SQL datepart keyword, which DateAdd and DateDiff splice in as
        /// their first argument.
        /// </summary>
        private string InnerBuild(DateTimePartNode node)
        {
            return node.AsString;
        }

        /// <summary>
        /// The date part is rendered through InnerBuild, so its keyword text becomes DATEADD's
        /// first argument.
        /// </summary>
        private string InnerBuild(DateAddNode node)
        {
            return "DATEADD(" + InnerBuild(node.DatePart) + ", " + InnerBuild(node.UnitsToAdd) + ", " +
                   InnerBuild(node.DateToAddTo) + ")";
        }

        /// <summary>
        /// Returns left minus right in the requested unit. Day, week, month and year are measured
        /// as elapsed time and rounded away from zero; all other parts use plain DATEDIFF.
        /// </summary>
        private string InnerBuild(DateDiffNode node)
        {
            string builtStatement;
            var duration = InnerBuild(node.DateTimePart);
            var dateLeft = InnerBuild(node.DateLeft);
            var dateRight = InnerBuild(node.DateRight);
            string durationHelper;
            string diffCalculatorHelper;
            // Day counts hours divided by 24.0, and the other units count days divided by 7.0,
            // 30.0 or 365.0. For example, 10 days as weeks gives 10/7.0 = 1.43, and CEILING makes
            // it 2, while -10 days gives FLOOR(-1.43) = -2. Month and year use fixed 30- and
            // 365-day lengths.
            switch (node.DateTimePart.Value)
            {
                case DateTimePart.Day:
                    diffCalculatorHelper = "HH";
                    durationHelper = " / 24.0";
                    break;
                case DateTimePart.Week:
                    diffCalculatorHelper = "Day";
                    durationHelper = " / 7.0";
                    break;
                case DateTimePart.Month:
                    diffCalculatorHelper = "Day";
                    durationHelper = " / 30.0";
                    break;
                case DateTimePart.Year:
                    diffCalculatorHelper = "Day";
                    durationHelper = " / 365.0";
                    break;
                default:
                    // For any other part, dateRight is the start and dateLeft the end, so the sign
                    // stays left minus right.
                    builtStatement = "DATEDIFF(" + duration + ", " + dateRight + ", " + dateLeft + ")";
                    return builtStatement;
            }

            // since hours, days, months, and years are all measured in time and are not actual date comparisons
            // you need to cast it as an int from a float to remove the fractional component and then simulate SQL Server's
            // DateDiff round behavior
            builtStatement = "CONVERT(int, " +
                             "CASE WHEN DATEDIFF(" + diffCalculatorHelper + ", " + dateRight + ", " + dateLeft + ") < 0 " +
                             "THEN FLOOR(DATEDIFF(" + diffCalculatorHelper + ", " + dateRight + ", " + dateLeft + ")" + durationHelper + ") " +
                             "ELSE CEILING(DATEDIFF(" + diffCalculatorHelper + ", " + dateRight + ", " + dateLeft + ")" + durationHelper + ") " +
                             "END)";

            return builtStatement;
        }

        /// <summary>
        /// With two arguments it renders an inline comparison. With one or more than two, only the
        /// first argument is read, and it must render as a values table such as an array literal.
        /// </summary>
        private string InnerBuild(MinFunctionNode node)
        {
            if (node.Arguments.Count() == 0) throw new ArgumentOutOfRangeException("node", "MIN function requires two arguments or an array of values.");
            // Two arguments make a scalar CASE, for example MIN(a, b) gives CASE WHEN a IS NULL OR
            // b IS NULL THEN NULL WHEN a <= b THEN a ELSE b END.
            if (node.Arguments.Count() == 2)
            {
                return BuildInlineMinMaxValCase(node.Arguments.Select(InnerBuild).ToArray(), "<=");
            }
            // Any other count reads only the first argument and aggregates it as a derived table.
            return BuildInlineAggregateSelectStatement(InnerBuild(node.Arguments.First()), "MIN");
        }

        private string InnerBuild(MaxFunctionNode node)
        {
            if (node.Arguments.Count() == 0) throw new ArgumentOutOfRangeException("node", "MAX function requires two arguments or an array of values.");
            if (node.Arguments.Count() == 2)
            {
                return BuildInlineMinMaxValCase(node.Arguments.Select(InnerBuild).ToArray(), ">=");
            }
            return BuildInlineAggregateSelectStatement(InnerBuild(node.Arguments.First()), "MAX");
        }

        /// <summary>
        /// If either value is NULL the result is NULL. Otherwise the first value is chosen when it
        /// passes the comparison, so ties return the first value.
        /// </summary>
        private string BuildInlineMinMaxValCase(string[] args, string operatorToCompare)
        {
            return "(CASE WHEN {0} IS NULL OR {1} IS NULL THEN NULL WHEN {0} {2} {1} THEN {0} ELSE {1} END)".FormatWith(args[0], args[1], operatorToCompare);
        }

        /// <summary>
        /// count(val) = count(*) holds only when no row is NULL, so a single NULL element makes the
        /// aggregate NULL instead of being skipped.
        /// </summary>
        private string BuildInlineAggregateSelectStatement(string valuesStatement, string function)
        {
            return "(select \r\n\tcase when count(val) = count(*) then " + function + "(val) end \r\n" +
                   "from " + valuesStatement + ")";
        }

        /// <summary>
        /// Casting to date and back to DATETIME2(3) drops the time of day, leaving midnight of the
        /// same day.
        /// </summary>
        private string InnerBuild(TruncateTimeFunctionNode node)
        {
            var args = node.Arguments.ToArray();
            return "(CAST(CAST({0} AS date) AS DATETIME2(3)))".FormatWith(InnerBuild(args[0]));
        }

        /// <summary>
        /// The leading space is removed by the dispatcher's Trim.
        /// </summary>
        private string InnerBuild(YearFunctionNode node)
        {
            var args = node.Arguments.ToArray();
            return " DATEPART(year, {0})".FormatWith(InnerBuild(args[0]));
        }

        /// <summary>
        /// Renders IIF(condition, whenTrue, whenFalse) as a CASE. The condition is forced into a
        /// predicate and both branches into values, so boolean branches come out as 1/0.
        /// </summary>
        private string InnerBuild(IifFunctionNode node)
        {
            StringBuilder sb = new StringBuilder();
            var args = node.Arguments.ToArray();
            sb.Append("(CASE WHEN (");

            // A condition that holds a value is turned into a comparison, for example an int x
            // becomes CAST(x as bit) = 1.
            var condition = InnerBuild(args[0]);
            CoerceToBooleanExpression(sb, args[0], condition);

            sb.Append(") THEN (");

            // Both branches are rendered before any text is appended; rendering has no side
            // effects on the builder.
            var truePart = InnerBuild(args[1]);
            var falsePart = InnerBuild(args[2]);
            CoerceToValueExpression(sb, args[1], truePart);
            
            sb.Append(") ELSE (");

            CoerceToValueExpression(sb, args[2], falsePart);
            
            sb.Append(") END)");

            return sb.ToString();
        }

        /// <summary>
        /// Each condition node adds its own WHEN ... THEN ... text, and their order is the order of
        /// evaluation in SQL.
        /// </summary>
        private string InnerBuild(ICaseFunctionNode node)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(CASE");

            foreach (CaseConditionNode condition in node.CaseConditionNodes)
            {
                var result = InnerBuild(condition);
                sb.Append(result);
            }

            // A missing or NilNode ELSE is left out, so SQL CASE returns NULL when no WHEN
            // matches.
            if (node.ElseResultNode != null &&
                !(node.ElseResultNode is NilNode))
            {
                var elseResult = InnerBuild(node.ElseResultNode);
                
                sb.Append(" ELSE (");
                CoerceToValueExpression(sb, node.ElseResultNode, elseResult);
                sb.Append(")");
            }

            sb.Append(" END)");
            return sb.ToString();
        }

        /// <summary>
        /// Produces " WHEN (predicate) THEN (value)" with a leading space, so consecutive
        /// conditions join directly after "(CASE".
        /// </summary>
        private string InnerBuild(CaseConditionNode node)
        {
            StringBuilder sb = new StringBuilder();

            var left = InnerBuild(node.ConditionNode);
            var right = InnerBuild(node.ResultNode);
            
            sb.Append(" WHEN (");
            CoerceToBooleanExpression(sb, node.ConditionNode, left);
            sb.Append(") THEN (");
            CoerceToValueExpression(sb, node.ResultNode, right);
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Produces a predicate and not a value; in a value context it is later turned into a bit
        /// by CoerceToValueExpression.
        /// </summary>
        private string InnerBuild(IsNullFunctionNode node)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(");
            sb.Append(InnerBuild(node.Arguments.First()));
            sb.Append(" IS NULL)");
            return sb.ToString();
        }

        /// <summary>
        /// Tests the range both ways, so the bounds may be given in either order. For example,
        /// BETWEEN(x, 10, 1) still matches 5 because the second test checks 1 to 10.
        /// </summary>
        private string InnerBuild(BetweenFunctionNode node)
        {
            StringBuilder sb = new StringBuilder();
            var args = node.Arguments.ToArray();
            sb.Append("((");
            sb.Append(InnerBuild(args[0]));
            sb.Append(" BETWEEN ");
            sb.Append(InnerBuild(args[1]));
            sb.Append(" AND ");
            sb.Append(InnerBuild(args[2]));
            sb.Append(") OR (");
            sb.Append(InnerBuild(args[0]));
            sb.Append(" BETWEEN ");
            sb.Append(InnerBuild(args[2]));
            sb.Append(" AND ");
            sb.Append(InnerBuild(args[1]));
            sb.Append("))");
            return sb.ToString();
        }

        /// <summary>
        /// Only the first two arguments are joined with +, which concatenates only when both are
        /// strings.
        /// </summary>
        private string InnerBuild(ConcatFunctionNode node)
        {
            StringBuilder sb = new StringBuilder();
            var args = node.Arguments.ToArray();
            sb.Append("(");
            sb.Append(InnerBuild(args[0]));
            sb.Append(" + ");
            sb.Append(InnerBuild(args[1]));
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Rendered as a generic call with all arguments passed to LTRIM; TrimEnd below does the
        /// same with RTRIM.
        /// </summary>
        private string InnerBuild(TrimStartFunctionNode node)
        {
            return InnerBuild(node, "LTRIM");
        }

        private string InnerBuild(TrimEndFunctionNode node)
        {
            return InnerBuild(node, "RTRIM");
        }

        /// <summary>
        /// Nesting RTRIM around LTRIM trims both ends; only the first argument is read.
        /// </summary>
        private string InnerBuild(TrimFunctionNode node)
        {
            var sb = new StringBuilder();
            var args = node.Arguments.ToArray();
            sb.Append("RTRIM(LTRIM(");
            sb.Append(InnerBuild(args[0]));
            sb.Append("))");
            return sb.ToString();
        }

        /// <summary>
        /// Rendered as a generic call passing all DSL arguments to T-SQL STR.
        /// </summary>
        private string InnerBuild(StrFunctionNode node)
        {
            return InnerBuild(node, "STR");
        }

        /// <summary>
        /// Shared renderer for plain function calls. It writes the given name and renders every
        /// argument with InnerBuild, joined by ", ".
        /// </summary>
        private string InnerBuild(FunctionNode node, string functionName)
        {
            var sb = new StringBuilder();
            var args = node.Arguments.Select(x => InnerBuild(x)).ToArray();

            sb.Append(functionName);
            sb.Append("(");
            sb.Append(string.Join(", ", args));
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Only the first two arguments are read. COALESCE returns the first when it is not NULL
        /// and the second otherwise.
        /// </summary>
        private string InnerBuild(NvlFunctionNode node)
        {
            var first = InnerBuild(node.Arguments.ElementAt(0));
            var second = InnerBuild(node.Arguments.ElementAt(1));
            return "COALESCE ({0}, {1})".FormatWith(first, second);
        }        

        /// <summary>
        /// The context returns the SQL text for the field. The surrounding spaces are trimmed when
        /// this is reached through the dispatcher.
        /// </summary>
        private string InnerBuild(SystemFieldNode node)
        {
            return " " + _sqlExpressionContext.GetFieldValue(node.ParentName, node.Property, node.Attribute) + " ";           
        }        

        /// <summary>
        /// A NilNode is the SQL keyword NULL. Binary rendering and autocast check for it to choose
        /// IS and IS NOT and to skip the NVARCHAR wrapper.
        /// </summary>
        private string InnerBuild(NilNode node)
        {
            return "NULL";
        }

        /// <summary>
        /// Uses the same DATETIME2(3) precision as date literals, so comparisons between them line
        /// up.
        /// </summary>
        private string InnerBuild(TodayNode node)
        {
            return "CAST(SYSDATETIME() AS datetime2(3))";
        }

        /// <summary>
        /// NEWID() is evaluated again for each row the expression is applied to.
        /// </summary>
        private string InnerBuild(NewIdNode node)
        {
            return "NEWID()";
        }

        /// <summary>
        /// Object properties depend on a mapping held by the injected builder. An exception is
        /// raised when it cannot produce a statement.
        /// </summary>
        private string InnerBuild(ObjectPropertyNode node)
        {
            string builtStatement;
            if (_dslExpressionSqlStatementBuilder.TryBuildStatement(node, out builtStatement))
            {
                return builtStatement;
            }

            throw new IxrorioException("SQL generation is not supported for the specified Object Property " + node.ObjectName + "." + node.VariableName);
        }

        /// <summary>
        /// Localization has no SQL form; every call raises IxrorioException.
        /// </summary>
        private string InnerBuild(LocalizeFunctionNode node)
        {
            throw new IxrorioException("SQL generation is not supported for Localized");
        }

        /// <summary>
        /// Passes all arguments to the database function dbo.ShuntRatingToFactor.
        /// </summary>
        private string InnerBuild(ShuntRatingToFactorFunctionNode node)
        {
            return InnerBuild(node, "dbo.ShuntRatingToFactor");
        }

        /// <summary>
        /// Unwraps Nullable types, so int? is treated the same as int in every type check in this
        /// class.
        /// </summary>
        private Type GetUnderlyingType(AstNode node)
        {
            return _expressionTypeResolver.GetTypeFor(node).GetTypeOrUnderlyingNullableType();
        }

        /// <summary>
        /// Turns both operands of AND/OR into predicates, checking the kind of each unwrapped node.
        /// The StringBuilder is reused for both sides and cleared after each.
        /// </summary>
        private void CoerceValueOperandsToBooleanExpressions(BinaryExpressionParseInfo parseInfo)
        {
            var sb = new StringBuilder();
            var unwrappedLeft = UnWrapTuple(parseInfo.Node.Left);
            CoerceToBooleanExpression(sb, unwrappedLeft, parseInfo.ParsedLeft);
            parseInfo.ParsedLeft = sb.ToString();
            sb.Clear();

            var unwrappedRight = UnWrapTuple(parseInfo.Node.Right);
            CoerceToBooleanExpression(sb, unwrappedRight, parseInfo.ParsedRight);
            parseInfo.ParsedRight = sb.ToString();
            sb.Clear();
        }

        /// <summary>
        /// Turns boolean operands of comparisons and arithmetic into 1/0 bits, so that for example
        /// (a = b) = c becomes a valid value comparison.
        /// </summary>
        private void CoerceBooleanOperandsToValueExpressions(BinaryExpressionParseInfo parseInfo)
        {
            var sb = new StringBuilder();
            var unwrappedLeft = UnWrapTuple(parseInfo.Node.Left);
            CoerceToValueExpression(sb, unwrappedLeft, parseInfo.ParsedLeft);
            parseInfo.ParsedLeft = sb.ToString();
            sb.Clear();

            var unwrappedRight = UnWrapTuple(parseInfo.Node.Right);
            CoerceToValueExpression(sb, unwrappedRight, parseInfo.ParsedRight);
            parseInfo.ParsedRight = sb.ToString();
            sb.Clear();
        }

        /// <summary>
        /// Appends the operand as a predicate. Operands that already are predicates are copied as
        /// they are, with NOT (...) when negated; value operands become comparisons with 1, chosen
        /// by type. Types outside bool, int, long, decimal and string raise NotSupportedException.
        /// </summary>
        private void CoerceToBooleanExpression(StringBuilder sb, AstNode operand, string builtOperand, bool notEquals = false)
        {
            var boolExp = operand as IBooleanExpressionNode;
            var literalBool = operand as BooleanNode;
            var valueResultBinaryExp = operand as BinaryExpressionNode;

            // Boolean-expression nodes other than literal BooleanNodes, and binary nodes whose
            // operator is not arithmetic, are treated as predicates already.
            if ((boolExp != null && literalBool == null) || (valueResultBinaryExp != null && !IsBinaryValueResultOp(valueResultBinaryExp)))
            {
                if (notEquals) { sb.AppendFormat("NOT ("); }
                sb.Append(builtOperand);
                if (notEquals) { sb.AppendFormat(")"); }
                return;
            }

            // From this point the operand is a value, and its resolved type decides how it is
            // compared.
            var underlyingType = GetUnderlyingType(operand);
            if (underlyingType == typeof(bool))
            {
                // A bit value becomes x = 1, or x <> 1 when negated.
                sb.AppendFormat("{0} {1} 1", builtOperand, notEquals ? "<>" : "=");
                return;
            }
            if (underlyingType == typeof(int) || 
                underlyingType == typeof(long) || 
                underlyingType == typeof(decimal))
            {
                // Numbers are cast to bit, so any nonzero value counts as true: 5 becomes CAST(5
                // as bit) = 1, which holds.
                sb.AppendFormat("CAST({0} as bit) {1} 1", builtOperand, notEquals ? "<>" : "=");
                return;
            }
            if (underlyingType == typeof(string))
            {
                // A string is true only when it equals '1'.
                sb.AppendFormat("{0} {1} '1'", builtOperand, notEquals ? "<>" : "=");
                return;
            }
            // The resolver gave no type, which raises a separate error naming the node.
            if (underlyingType == null)
            {
                throw new NotSupportedException(
                    string.Format(
                        "Unable to determine the expression type for AstNode {0}.",
                        operand.GetType()));
            }
            throw new NotSupportedException(
                string.Format(
                    "No auto-conversion to a boolean expression exists for the AstNode {0} with the expression type {1}",
                    operand.GetType(),
                    underlyingType));
        }

        /// <summary>
        /// The reverse of CoerceToBooleanExpression: appends an expression that yields 1 or 0.
        /// Predicates are wrapped in CASE, literals are folded to constants, and typed values are
        /// compared with 1 inside a CASE.
        /// </summary>
        private void CoerceBooleanExpressionToBit(StringBuilder sb, AstNode operand, string builtOperand, bool notEquals = false)
        {
            var boolExp = operand as IBooleanExpressionNode;
            var literalBool = operand as BooleanNode;
            var valueResultBinaryExp = operand as BinaryExpressionNode;

            // The CASE tests the predicate, so non-negated output is 1 only when it holds. For
            // the negated form it is 1 when the predicate is false.
            var casePart = notEquals ? "THEN 0 ELSE 1" : "THEN 1 ELSE 0";

            // Predicates are wrapped in CASE, for example a > b becomes CASE WHEN a > b THEN 1
            // ELSE 0 END.
            if ((boolExp != null && literalBool == null) || (valueResultBinaryExp != null && !IsBinaryValueResultOp(valueResultBinaryExp)))
            {
                sb.AppendFormat("CASE WHEN {0} {1} END", builtOperand, casePart);
                return;
            }

            if (literalBool != null && builtOperand == "1" || builtOperand == "0")
            {
                // Literal bits are folded to constants, so NOT on 1 gives 0 without adding a CASE.
                var newCasePart = builtOperand == "1"
                    ? (notEquals ? "0" : "1")
                    : (notEquals ? "1" : "0");
                sb.AppendFormat(newCasePart);
                return;
            }

            // For non-literal operands the resolved type decides the form; the checks mirror those
            // in CoerceToBooleanExpression.
            var underlyingType = GetUnderlyingType(operand);
            if (underlyingType == typeof(bool))
            {
                if (notEquals)
                {
                    sb.AppendFormat("CASE WHEN ({0} = 1) {1} END", builtOperand, casePart); 
                }
                else
                {
                    // A bit value already is 0/1, so it is passed through unchanged when there is
                    // no negation.
                    sb.Append(builtOperand);
                }
                return;
            }
            if (underlyingType == typeof(int) || 
                underlyingType == typeof(long) || 
                underlyingType == typeof(decimal))
            {
                // Nonzero numbers give 1. When negated, a nonzero number gives 0 and zero gives 1.
                sb.AppendFormat("CASE WHEN (CAST({0} as bit) = 1) {1} END", builtOperand, casePart);
                return;
            }
            if (underlyingType == typeof(string))
            {
                sb.AppendFormat("CASE WHEN ({0} = '1') {1} END", builtOperand, casePart);
                return;
            }
            if (underlyingType == null)
            {
                throw new NotSupportedException(
                    string.Format(
                        "Unable to determine the expression type for AstNode {0}.",
                        operand.GetType()));
            }
            throw new NotSupportedException(
                "No auto-conversion to a bit exists for the AstNode {0} with the expression Type {1}".FormatWith(
                    operand.GetType(),
                    underlyingType));
        }

        /// <summary>
        /// Leaves value operands as they are. Definite boolean expressions, and possibly-boolean
        /// nodes whose type resolves to bool, are turned into bits.
        /// </summary>
        private void CoerceToValueExpression(StringBuilder sb, AstNode operand, string builtOperand)
        {
            var boolExp = operand as IBooleanExpressionNode;

            var underlyingType = GetUnderlyingType(operand);
            var possibleBoolExp = operand as IPossibleBooleanExpressionNode;
            // Possibly-boolean nodes are converted only when the resolver says they are bool, so
            // the same node type can stay a plain value in other expressions.
            if (boolExp != null || (possibleBoolExp != null && underlyingType == typeof(bool)))
            {
                CoerceBooleanExpressionToBit(sb, operand, builtOperand);
                return;
            }
            sb.Append(builtOperand);
        }

        // these are the binary ops that result in boolean true/false values
        private bool IsBinaryBooleanLogicOp(BinaryExpressionNode node)
        {
            // The operator is compared in lower case, so AND, And and and are all recognized.
            if (node == null) return false;
            var lowerOp = node.Op.ToLower();
            switch (lowerOp)
            {
                case "and":
                case "or":
                    return true;
                default:
                    return false;
            }
        }

        // these are the ops on binary expression nodes that return values not boolean values
        // related to IBooleanExpressionNode with anticipation of the rules of that implementation
        private bool IsBinaryValueResultOp(BinaryExpressionNode node)
        {
            // Arithmetic operators yield values. Every other binary operator, such as a
            // comparison, is treated as a predicate by the coercion methods.
            if (node == null) return false;
            var lowerOp = node.Op.ToLower();
            switch (lowerOp)
            {
                case "+":
                case "-":
                case "/":
                case "%":
                case "*":
                    return true;
                default:
                    return false;
            }
        }
    }
}
