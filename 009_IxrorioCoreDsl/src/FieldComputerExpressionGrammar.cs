/*
 * Defines a case-insensitive Irony grammar for field-computing expressions and names the AST node
 * class that each rule builds. Literals, dates, booleans, null, parenthesized tuples, function
 * calls and $-prefixed field references form terms. Terms combine through unary and binary
 * operators, and the registered precedence levels settle how ambiguous chains group. The
 * constructor only builds the rule graph; FieldComputerDslParser wraps one instance in
 * LanguageData and reuses it.
 */
using System;
using Irony.Interpreter;
using Irony.Interpreter.Ast;
using Irony.Parsing;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl
{
    public class FieldComputerExpressionGrammar : InterpretedLanguageGrammar
    {
        /// <summary>
        /// Passing caseSensitive false makes keywords match in any case, so iif, Iif and IIF are
        /// the same term, as are true and TRUE.
        /// </summary>
        public FieldComputerExpressionGrammar() : base(caseSensitive: false)
        {
            // CreateAst makes Irony turn the parse tree into instances of the node types given to
            // the terminals and nonterminals below.
            LanguageFlags = LanguageFlags.CreateAst;

            // AllowSign lets a literal carry its own sign, such as -5, and DefaultFloatType makes
            // a fractional literal such as 1.25 a decimal rather than a double.
            var number = new NumberLiteral("number", NumberOptions.AllowSign, typeof(NumberNode));
            number.DefaultFloatType = TypeCode.Decimal;

            // Strings are single-quoted, and a doubled quote stands for one quote inside them, so
            // 'it''s' reads as it's; the backtick is set as the escape character.
            var stringNode = new StringLiteral("string", "'", StringOptions.AllowsDoubledQuote, typeof(StringNode));
            stringNode.EscapeChar = '`';

            var dot = ToTerm(".");
            var comma = ToTerm(",");
            var not = ToTerm("NOT");

            var leftParenthesis = ToTerm("(");
            var rightParenthesis = ToTerm(")");

            // Each NonTerminal given a type builds that node class; those given none, such as
            // expression, term and fieldName, are marked transient at the end and leave no node of
            // their own.
            var date = new NonTerminal("date", typeof(DateNode));
            var boolean = new NonTerminal("boolean", typeof(BooleanNode));
            var @null = new NonTerminal("null", typeof (NilNode));
            var expression = new NonTerminal("expression");
            var unaryExpression = new NonTerminal("unaryExpression", typeof(UnaryExpressionNode));
            var binaryExpression = new NonTerminal("binaryExpression", typeof(BinaryExpressionNode));
            var functionCall = new NonTerminal("functionCall", typeof(FunctionNode));
            var term = new NonTerminal("term");
            var tuple = new NonTerminal("tuple", typeof (TupleNode));

            var logicFunction = new NonTerminal("logicFunction", typeof(FunctionNode));
            var mathFunction = new NonTerminal("mathFunction", typeof(FunctionNode));
            var stringFunction = new NonTerminal("stringFunction", typeof(FunctionNode));
            var systemFunction = new NonTerminal("systemFunction", typeof(FunctionNode));

            var iif = new NonTerminal("iif", typeof(IifFunctionNode));
            var icase = new NonTerminal("icase", typeof(ICaseFunctionNode));
            var caseNt = new NonTerminal("case", typeof(CaseConditionNode));
            var caseList = new NonTerminal("caselist", typeof(CaseConditionListNode));
            var between = new NonTerminal("between", typeof(BetweenFunctionNode));

            var abs = new NonTerminal("abs", typeof(FunctionNode));
            var power = new NonTerminal("power", typeof(FunctionNode));
            var min = new NonTerminal("min", typeof(MinFunctionNode));
            var max = new NonTerminal("max", typeof(MaxFunctionNode));

            var concat = new NonTerminal("concat", typeof(ConcatFunctionNode));
            var left = new NonTerminal("left", typeof(FunctionNode));
            var right = new NonTerminal("right", typeof(FunctionNode));
            var contains = new NonTerminal("contains", typeof(ContainsFunctionNode));
            var len = new NonTerminal("len", typeof(FunctionNode));
            var trim = new NonTerminal("trim", typeof(TrimFunctionNode));
            var trimEnd = new NonTerminal("trimEnd", typeof(TrimEndFunctionNode));
            var trimStart = new NonTerminal("trimStart", typeof(TrimStartFunctionNode));
            var str = new NonTerminal("str", typeof(StrFunctionNode));

            var systemField = new NonTerminal("field", typeof(SystemFieldNode));
            var fieldName = new NonTerminal("fieldName");
            var unopNonTerminal = new NonTerminal("unary op", "unop");
            var binopNonTerminal = new NonTerminal("binary op", "binop");

            var expressionList = new NonTerminal("expressionList", typeof(ExpressionListNode));
            var obj = new NonTerminal("objectProperty", typeof(ObjectPropertyNode));

            Root = expression;

            // As written an expression is ambiguous, since binaryExpression nests expression on
            // both sides; the operator precedences registered below settle how chains group.
            expression.Rule = term | unaryExpression | binaryExpression;
            expressionList.Rule = MakePlusRule(expressionList, comma, expression);

            unopNonTerminal.Rule = ToTerm("+") | "-" | "NOT";

            binopNonTerminal.Rule = ToTerm("+") | "-" | "*" | "/" | "%" |
                                    "=" | ">" | "<" | ">=" | "<=" | "<>" | "!=" |
                                    "AND" |
                                    "OR";

            date.Rule = ToTerm("Date") + leftParenthesis + stringNode + rightParenthesis;
            boolean.Rule = ToTerm("true") | ToTerm("false");
            @null.Rule = ToTerm("null");

            // Terms are the operands of the operator rules; a parenthesized expression becomes a
            // TupleNode rather than disappearing, because tuple is not transient.
            term.Rule = stringNode | number | date | boolean | @null | functionCall | tuple | systemField | obj;

            tuple.Rule = leftParenthesis + expression + rightParenthesis;

            unaryExpression.Rule = unopNonTerminal + expression;
            binaryExpression.Rule = expression + binopNonTerminal + expression;

            // functions
            {
                // functionCall and its four group nonterminals are transient, so the tree holds
                // the specific function node, for example MinFunctionNode, directly.
                functionCall.Rule = logicFunction | mathFunction | stringFunction | systemFunction;
                logicFunction.Rule = iif | between | icase;
                mathFunction.Rule = abs | power | min | max;
                stringFunction.Rule =
                    concat | left | right | contains | len | trim | trimStart | trimEnd;

                systemFunction.Rule = str;

                // iif(expr, thenPart, elsePart)
                iif.Rule = ToTerm("IIF") + leftParenthesis +
                               expression + comma +
                               expression + comma +
                               expression + rightParenthesis;

                // icase(expr, expr, thenExpr, expr, thenExpr,...)
                icase.Rule = ToTerm("ICASE") + leftParenthesis + caseList + rightParenthesis | 
                             ToTerm("ICASE") + leftParenthesis + caseList + comma + expression + rightParenthesis;

                caseNt.Rule = expression + comma + expression;

                // For ICASE(a > 1, 'big', a > 0, 'small', 'none') the list holds two
                // condition-result pairs, and the trailing 'none' matches the extra expression of
                // the second ICASE form.
                caseList.Rule = MakePlusRule(caseList, comma, caseNt);

                // between (value, minValue, maxValue)
                between.Rule = ToTerm("BETWEEN") +
                               leftParenthesis +
                               expression + comma +
                               expression + comma +
                               expression + rightParenthesis;

                // ABS(a)
                abs.Rule = ToTerm("ABS") + leftParenthesis +
                               expression + rightParenthesis;

                // POWER(a,b)
                power.Rule = ToTerm("POWER") + leftParenthesis +
                               expression +
                             comma + expression + rightParenthesis;

                // MIN(a,b)
                min.Rule = ToTerm("MIN") + leftParenthesis +
                               expression + comma + expression + rightParenthesis;

                // MAX(a,b)
                max.Rule = ToTerm("MAX") + leftParenthesis +
                               expression + comma + expression + rightParenthesis;


                // CONCAT(a, b)
                concat.Rule = ToTerm("CONCAT") + leftParenthesis +
                               expression + comma + expression + rightParenthesis;

                // LEFT(source,length)
                left.Rule = ToTerm("LEFT") + leftParenthesis + 
                               expression + comma +
                               expression + rightParenthesis;

                // RIGHT(source,length)
                right.Rule = ToTerm("RIGHT") + leftParenthesis + 
                               expression + comma + 
                               expression + rightParenthesis;

                // CONTAINS(source,substring)
                contains.Rule = ToTerm("CONTAINS") + leftParenthesis + 
                               expression + comma + 
                               expression + rightParenthesis;

                // LEN(a)
                len.Rule = ToTerm("LEN") + leftParenthesis + 
                               expression + rightParenthesis;

                // TRIM(a)
                trim.Rule = ToTerm("TRIM") + leftParenthesis + 
                               expression + rightParenthesis;

                // TRIMEND(a)
                trimEnd.Rule = ToTerm("TRIMEND") + leftParenthesis + 
                               expression + rightParenthesis;

                // TRIMSTART(a)
                trimStart.Rule = ToTerm("TRIMSTART") + leftParenthesis + 
                               expression + rightParenthesis;

                // STR(a [,b [,c]])
                str.Rule = ToTerm("STR") + leftParenthesis + 
                               expression + rightParenthesis | 
                           ToTerm("STR") + leftParenthesis + 
                               expression + comma + 
                               expression + rightParenthesis |
                           ToTerm("STR") + leftParenthesis + 
                               expression + comma + 
                               expression + comma + 
                               expression + rightParenthesis;

            }

            // A system field reference has two or three dot-separated names inside ${ }, such as
            // ${a.b} or ${a.b.c}; the braces and dots are punctuation, so only the names reach
            // SystemFieldNode.
            systemField.Rule = ToTerm("${") + fieldName + dot + fieldName + "}" | 
                               ToTerm("${") + fieldName + dot + fieldName + dot + fieldName + "}";

            // An object property is $ followed by one name or by two dot-separated names, such as
            // $a or $a.b.
            obj.Rule = ToTerm("$") + fieldName | 
                       ToTerm("$") + fieldName + dot + fieldName;

            // The regex alternative accepts hyphens and leading digits that a C# identifier
            // rejects, such as item-2 or 42.
            var fieldTerm = new RegexBasedTerminal("regex", "[a-zA-Z0-9\\-]+");
            fieldTerm.Flags |= TermFlags.NoAstNode;
            fieldName.Rule = TerminalFactory.CreateCSharpIdentifier("id") | fieldTerm;

            // Higher levels bind tighter: 1 + 2 * 3 groups as 1 + (2 * 3), and a = 1 AND b = 2 OR
            // c groups as ((a = 1) AND (b = 2)) OR c, since comparisons sit at 8, AND at 5 and OR
            // at 4.
            RegisterOperators(10, "*", "/", "%");
            RegisterOperators(9, "+", "-");
            RegisterOperators(8, "=", ">", "<", ">=", "<=", "<>", "!=", "!<", "!>");
            RegisterOperators(7, "^", "&", "|");

            // For prefix NOT, level 6 means NOT a = 1 reads as NOT (a = 1), while NOT a AND b
            // reads as (NOT a) AND b.
            RegisterOperators(6, "NOT");
            RegisterOperators(5, "AND");
            RegisterOperators(4, "OR", "IN");

            // Punctuation tokens are left out of the child lists, so node classes see only the
            // meaningful parts, such as the three names of ${a.b.c}.
            MarkPunctuation(",", "(", ")", "}", "{","${",".", "?", "#{");
            // Transient nonterminals are replaced by their single child, so an expression that is
            // just a number becomes the NumberNode itself, and an operator nonterminal collapses
            // to its operator token.
            MarkTransient(term, expression, unopNonTerminal, binopNonTerminal, functionCall, logicFunction, mathFunction, stringFunction, systemFunction, fieldName);

            // Report groups make syntax errors name the expected item as expression instead of
            // listing every function keyword, literal and prefix token that could start one.
            AddTermsReportGroup("expression", "IIF", "BETWEEN", "ICASE", "ABS", "POWER", "MIN", "MAX", "CONCAT", "LEFT", "RIGHT", "CONTAINS", "LEN", "TRIM", "TRIMSTART", "TRIMEND", "STR");
            AddTermsReportGroup("expression", stringNode, number);
            AddTermsReportGroup("expression", "true", "false", "null");
            AddTermsReportGroup("expression", "${", "(", "$", "+", "-", "NOT");
        }
    }
}
