/*
 * Defines the expression language as an Irony grammar whose parse yields typed AST nodes. Terms
 * are literals, dates, booleans, null, bracketed field names, $-object properties, parenthesised
 * tuples and a fixed set of named functions. These terms combine through unary and binary
 * operators. The expression rule is deliberately ambiguous, and registered operator precedences
 * decide how binary chains group. Punctuation and transient wrapper nonterminals are stripped, so
 * each AST node keeps only its meaningful children.
 */
namespace Ixrorio.DataViewer.Core.Dsl
{
    using Irony.Interpreter;
    using Irony.Parsing;

    using Ixrorio.Core.Dsl.Ast;

    public class ReverseFieldComputerExpressionGrammar : InterpretedLanguageGrammar
    {
        /// <summary>
        /// Passing false makes the grammar case-insensitive, so "alltrim", "ALLTRIM" and "AllTrim"
        /// all match the same keyword.
        /// </summary>
        public ReverseFieldComputerExpressionGrammar() : base(false)
        {
            // CreateAst makes the parser build an instance of the node type given to each terminal
            // or nonterminal.
            this.LanguageFlags = LanguageFlags.CreateAst;

            // Numbers may carry a leading sign, and fractional values are read as decimal rather
            // than double.
            NumberLiteral number = new NumberLiteral("number", NumberOptions.AllowSign, typeof(NumberNode)) { DefaultFloatType = System.TypeCode.Decimal };
            // Strings use single quotes; a doubled quote inside, as in 'it''s', stands for one
            // quote.
            StringLiteral string_literal = new StringLiteral("string", "'", StringOptions.AllowsDoubledQuote, typeof(StringNode));
            string_literal.EscapeChar = '`';
            
            KeyTerm dot = ToTerm(".");
            KeyTerm comma = ToTerm(",");
            KeyTerm not = ToTerm("NOT");
            KeyTerm parentheseIn = ToTerm("(");
            KeyTerm parentheseOut = ToTerm(")");

            var unaryop = new NonTerminal("unary op", "unop");
            unaryop.Rule = ToTerm("+") | "-" | "NOT";

            var binaryop = new NonTerminal("binary op", "binop");
            binaryop.Rule = ToTerm("+") | "-" | "*" | "/" | "%" | "^" | "==" | ">" | "<" | ">=" | "<=" | "<>" | "!="
                            | "AND" | "OR" | "&&" | "||" | "IN";

            // Nonterminals given a node type produce that node; those without one, such as
            // expression and term, are marked transient further down.
            var date = new NonTerminal("date", typeof(DateNode));
            var boolean = new NonTerminal("boolean", typeof(FieldComputerBooleanNode));
            var nil = new NonTerminal("null", typeof(NilNode));

            var expression = new NonTerminal("expression");
            var unaryExpression = new NonTerminal("unaryExpression", typeof(UnaryExpressionNode));
            var binaryExpression = new NonTerminal("binaryExpression", typeof(BinaryExpressionNode));
            var functionCall = new NonTerminal("functionCall", typeof(FunctionNode));
            var term = new NonTerminal("term");
            var tuple = new NonTerminal("tuple", typeof(TupleNode));
            var logicFunction = new NonTerminal("logicFunction", typeof(FunctionNode));
            var mathFunction = new NonTerminal("mathFunction", typeof(FunctionNode));
            var stringFunction = new NonTerminal("stringFunction", typeof(FunctionNode));
            var systemFunction = new NonTerminal("systemFunction", typeof(FunctionNode));
            var iif = new NonTerminal("iif", typeof(IifFunctionNode));
            var icase = new NonTerminal("icase", typeof(ICaseFunctionNode));
            var caseCondition = new NonTerminal("case", typeof(CaseConditionNode));
            var icaseList = new NonTerminal("caselist", typeof(CaseConditionListNode));
            var between = new NonTerminal("between", typeof(BetweenFunctionNode));
            var abs = new NonTerminal("abs", typeof(FunctionNode));
            var power = new NonTerminal("power", typeof(FunctionNode));
            var min = new NonTerminal("min", typeof(MinFunctionNode));
            var max = new NonTerminal("max", typeof(MaxFunctionNode));
            var concat = new NonTerminal("concat", typeof(ConcatFunctionNode));
            var left = new NonTerminal("left", typeof(FunctionNode));
            var right = new NonTerminal("right", typeof(FunctionNode));
            var contains = new NonTerminal("contains", typeof(FunctionNode));
            var len = new NonTerminal("len", typeof(FunctionNode));
            var trim = new NonTerminal("trim", typeof(TrimFunctionNode));
            var trimEnd = new NonTerminal("trimEnd", typeof(TrimEndFunctionNode));
            var trimStart = new NonTerminal("trimStart", typeof(TrimStartFunctionNode));
            var str = new NonTerminal("str", typeof(StrFunctionNode));
            var field = new NonTerminal("field", typeof(FieldCaptionNode));
            var arg = new NonTerminal("fieldName");
            var argList = new NonTerminal("expressionList", typeof(Irony.Interpreter.Ast.ExpressionListNode));
            
            var objectProperty = new NonTerminal("objectProperty", typeof(ObjectPropertyNode));

            this.Root = expression;

            expression.Rule = term | unaryExpression | binaryExpression;

            argList.Rule = MakePlusRule(argList, comma, expression);
            // A date literal is written Date('...'), with the text held as a string literal.
            date.Rule = ToTerm("Date") + parentheseIn + string_literal + parentheseOut;
            boolean.Rule = ToTerm(".t.") | ToTerm(".f.");
            nil.Rule = ToTerm("null");

            term.Rule = string_literal | number | date | boolean | nil | functionCall | tuple | field | objectProperty;
            
            // A tuple is simply a parenthesised expression, e.g. (1 + 2), and it gets its own
            // TupleNode.
            tuple.Rule = parentheseIn + expression + parentheseOut;
            unaryExpression.Rule = unaryop + expression;
            // This left-recursive rule on its own cannot decide grouping; the RegisterOperators
            // calls resolve it.
            binaryExpression.Rule = expression + binaryop + expression;
            functionCall.Rule = logicFunction | mathFunction | stringFunction | systemFunction;
            logicFunction.Rule = iif | between | icase;
            mathFunction.Rule = abs | power | min | max;
            stringFunction.Rule = concat | left | right | contains | len | trim | trimStart | trimEnd;
            systemFunction.Rule = str;
            
            iif.Rule = ToTerm("IIF") + parentheseIn
                    + expression + comma
                    + expression + comma
                    + expression + parentheseOut;

            // ICASE takes one or more condition/value pairs and may end with a lone default.
            // ICASE([a] > 1, 'x', [b], 'y', 'z') yields two CaseConditionNodes plus a default 'z'.
            icase.Rule = ToTerm("ICASE") + parentheseIn
                    + icaseList + parentheseOut
                        | ToTerm("ICASE") + parentheseIn
                    + icaseList + comma
                    + expression + parentheseOut;
            
            // Each case is a condition followed by the value chosen when it holds.
            caseCondition.Rule = expression + comma + expression;
            icaseList.Rule = MakePlusRule(icaseList, comma, caseCondition);

            between.Rule = ToTerm("BETWEEN") + parentheseIn
                    + expression + comma
                    + expression + comma
                    + expression + parentheseOut;
            abs.Rule = ToTerm("ABS") + parentheseIn + expression + parentheseOut;
            power.Rule = ToTerm("POWER") + parentheseIn + expression + comma + expression + parentheseOut;

            min.Rule = ToTerm("MIN") + parentheseIn + expression + comma + expression + parentheseOut;
            max.Rule = ToTerm("MAX") + parentheseIn + expression + comma + expression + parentheseOut;

            concat.Rule = ToTerm("CONCAT") + parentheseIn + expression + comma + expression + parentheseOut;
            left.Rule = ToTerm("LEFT") + parentheseIn + expression + comma + expression + parentheseOut;
            right.Rule = ToTerm("RIGHT") + parentheseIn + expression + comma + expression + parentheseOut;
            contains.Rule = ToTerm("CONTAINS") + parentheseIn + expression + comma + expression + parentheseOut;
            len.Rule = ToTerm("LEN") + parentheseIn + expression + parentheseOut;
            trim.Rule = ToTerm("alltrim") + parentheseIn + expression + parentheseOut;
            trimEnd.Rule = ToTerm("rtrim") + parentheseIn + expression + parentheseOut;
            trimStart.Rule = ToTerm("ltrim") + parentheseIn + expression + parentheseOut;

            // STR accepts one, two or three arguments, listed as separate alternatives.
            str.Rule = ToTerm("STR") + parentheseIn + expression + parentheseOut |
                        ToTerm("STR") + parentheseIn + expression + comma + expression + parentheseOut |
                        ToTerm("STR") + parentheseIn + expression + comma + expression + comma + expression + parentheseOut;

            // Field references sit in square brackets, e.g. [Order Date]; the brackets are
            // punctuation and vanish from the AST.
            field.Rule = ToTerm("[") + arg + ToTerm("]");

            // Either $name or $name.member; the dot is punctuation, so the node sees one or two
            // name children.
            objectProperty.Rule = ToTerm("$") + arg
                                  | ToTerm("$") + arg + dot + arg;
            
            // Lets bracketed names contain letters, digits, spaces, slashes and hyphens. NoAstNode
            // stops this token from getting its own node.
            var regex = new RegexBasedTerminal("regex", "[a-zA-Z0-9\\/\\-\\s]+");
            regex.Flags |= TermFlags.NoAstNode;
            arg.Rule = TerminalFactory.CreateCSharpIdentifier("id") | regex;

            // A higher number binds tighter. 2 + 3 * 4 ^ 2 groups as 2 + (3 * (4 ^ 2)), and a OR b
            // AND c as a OR (b AND c).
            this.RegisterOperators(11, "^");
            this.RegisterOperators(10, "*", "/", "%");
            this.RegisterOperators(9, "+", "-");
            this.RegisterOperators(8, "==", ">", "<", ">=", "<=", "<>", "!=", "!<", "!>");
            this.RegisterOperators(7, "&", "|");
            this.RegisterOperators(6, "NOT");
            this.RegisterOperators(5, "AND", "&&");
            this.RegisterOperators(4, "OR", "||", "IN");

            // Punctuation is dropped from the tree, so function nodes receive only their argument
            // expressions.
            this.MarkPunctuation(",", "(", ")", "}", "{", "]", "[", ".", "?", "#{");
            // Transient nonterminals are replaced by their single child. functionCall →
            // logicFunction → iif collapses to the IifFunctionNode alone.
            this.MarkTransient(term, expression, unaryop, binaryop, functionCall, logicFunction, mathFunction, stringFunction, systemFunction, arg);

            // Syntax errors expecting any of these terms report "expression" instead of listing
            // every keyword and symbol.
            this.AddTermsReportGroup("expression", "IIF", "BETWEEN", "ICASE", "ABS", "POWER", "MIN", "MAX", "CONCAT", "LEFT", "RIGHT", "CONTAINS", "LEN", "ALLTRIM", "LTRIM", "RTRIM", "STR");
            this.AddTermsReportGroup("expression", string_literal, number);
            this.AddTermsReportGroup("expression", ".t.", ".f.", "null");
            this.AddTermsReportGroup("expression", "[", "(", "$", "+", "-", "NOT");
        }
    }
}
