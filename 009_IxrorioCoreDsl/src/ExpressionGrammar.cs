/*
 * Defines the expression language as an Irony grammar: a case-insensitive, SQL-flavoured syntax of
 * literals, operators, named functions, `${...}` system fields and `$name` properties. The
 * constructor declares terminals and non-terminals and wires their rules under the single root
 * `expression`. Each non-terminal carries the AST node type that Irony builds for it because
 * `CreateAst` is set. Transient and punctuation marks keep wrapper rules and delimiters out of
 * that tree. Operator registration resolves the ambiguous `expression binop expression` rule by
 * precedence and associativity.
 */
namespace Ixrorio.Core.Dsl
{
    using System;

    using Irony.Interpreter;
    using Irony.Parsing;


    using Ast;

    /// <summary>
    /// Parsing and interpretation come from the Irony base class, so an instance of this grammar is
    /// what a parser or interpreter is built from.
    /// </summary>
    public class ExpressionGrammar : InterpretedLanguageGrammar 
    {
        /// <summary>
        /// `caseSensitive: false` makes every keyword and function name match regardless of case,
        /// so `iif`, `IIF` and `Iif` are the same token.
        /// </summary>
        public ExpressionGrammar(): base(caseSensitive: false)
        {
            // With `CreateAst`, Irony instantiates the node type given to each terminal or
            // non-terminal after parsing, which is how `NumberNode`, `FunctionNode` and the rest
            // are produced.
            this.LanguageFlags = LanguageFlags.CreateAst;

            // 1. Terminals
            var number = new NumberLiteral("number", NumberOptions.AllowSign, typeof(NumberNode))
            {
                DefaultFloatType = TypeCode.Decimal
            };
            // 3. String literal with escapes
            var stringLit = new StringLiteral("string", "'", StringOptions.AllowsDoubledQuote, typeof(StringNode))
            {
                EscapeChar = '`'
            };
            // These shared punctuation terms are reused across every function rule so each
            // delimiter is a single grammar symbol.
            var dot = ToTerm(".");        
            var comma = ToTerm(",");
            var not = ToTerm("NOT");
            var lpar = ToTerm("(");
            var rpar = ToTerm(")");
            var lbrac = ToTerm("[");
            var rbrac = ToTerm("]");

            // No-reduce terminal - special terminal that behaves as regular terminal during parsing, 
            // but is not included in the parse tree. This is similar to symbols marked with Transient flags.
            // We "dump" some of the symbols - ",", "(", ")" - from the AST in this way.
            MarkPunctuation(",", "(", ")", "}", "{", "${", ".", "?", "#{");

            // The sign operators are listed here, but the number terminal is created with
            // `AllowSign`.
            var unaryOp = new NonTerminal("unary op", "unop") { Rule = ToTerm("+") | "-" | not };

            // Every operator in this list must also be registered further down to receive a
            // precedence, because the binary rule is left-recursive and ambiguous on its own.
            var binaryOp = new NonTerminal("binary op", "binop")
            {
                Rule = ToTerm("+") | "-" | "*" | "/" | "%" | "=" | ">" | "<" | ">=" | "<=" | "<>" | "!=" | "AND" | "OR" | "LIKE" | "NOT LIKE"
            };

            // `Date('...')` takes only a quoted string literal as its argument, not a general
            // expression; the parentheses are dropped as punctuation, so `DateNode` receives the
            // keyword and the string.
            var date = new NonTerminal("date", typeof(DateNode));
            {
                date.Rule = ToTerm("Date") + lpar + stringLit + rpar;
            }

            // These are the units accepted as the first argument of `DateAdd` and `DateDiff`. Both
            // long names such as `month` and short ones such as `mm` or `m` are allowed.
            var dateTimePart = new NonTerminal("dateTimePart", typeof(DateTimePartNode));
            {
                dateTimePart.Rule = ToTerm("year") | ToTerm("month") | ToTerm("week") | ToTerm("day") | ToTerm("hour") | ToTerm("minute")
                                  | ToTerm("yy") | ToTerm("mm") | ToTerm("wk") | ToTerm("dd") | ToTerm("hh") | ToTerm("mi")
                                  | ToTerm("yyyy") | ToTerm("m") | ToTerm("ww") | ToTerm("d") | ToTerm("n");
            }
            
            // Both literals are matched case-insensitively, so `TRUE` and `True` also produce a
            // `BooleanNode`.
            var boolean = new NonTerminal("boolean", typeof(BooleanNode));
            {
                boolean.Rule = ToTerm("true") | ToTerm("false");
            }

            var nilNode = new NonTerminal("null", typeof(NilNode));
            {
                nilNode.Rule = ToTerm("null");
            }

            var guid = new NonTerminal("guid", typeof(GuidNode));
            {
                guid.Rule = ToTerm("Guid") + lpar + stringLit + rpar;
            }

            // The array's rule is assigned later, once `expressionList` exists.
            var array = new NonTerminal("array", typeof(ArrayLiteralNode));

            // 2. Non-terminals
            var expression = new NonTerminal("expression");
            var unaryExpression = new NonTerminal("unaryExpression", typeof(UnaryExpressionNode));
            var binaryExpression = new NonTerminal("binaryExpression", typeof(BinaryExpressionNode));
            var functionNode = new NonTerminal("functionCall", typeof(FunctionNode));
            var term = new NonTerminal("term");
            var tuple = new NonTerminal("tuple", typeof(TupleNode));
            var logicFunction = new NonTerminal("logicFunction", typeof(FunctionNode));
            var mathFunction = new NonTerminal("mathFunction", typeof(FunctionNode));
            var stringFunction = new NonTerminal("stringFunction", typeof(FunctionNode));
            var systemFunction = new NonTerminal("systemFunction", typeof(FunctionNode));
            var iifNode = new NonTerminal("iif", typeof(IifFunctionNode));
            var icaseNode = new NonTerminal("icase", typeof(ICaseFunctionNode));
            var caseNode = new NonTerminal("case", typeof(CaseConditionNode));
            var caseListNode = new NonTerminal("caselist", typeof(CaseConditionListNode));
            var isNullNode = new NonTerminal("isNull", typeof(IsNullFunctionNode));
            var betweenNode = new NonTerminal("between", typeof(BetweenFunctionNode));
            var absNode = new NonTerminal("abs", typeof(FunctionNode));
            var ceilingNode = new NonTerminal("ceiling", typeof(FunctionNode));
            var floorNode = new NonTerminal("floor", typeof(FunctionNode));
            var powerNode = new NonTerminal("power", typeof(FunctionNode));
            var roundNode = new NonTerminal("round", typeof(RoundFunctionNode));
            var minNode = new NonTerminal("min", typeof(MinFunctionNode));
            var maxNode = new NonTerminal("max", typeof(MaxFunctionNode));
            var truncateTimeNode = new NonTerminal("truncateTime", typeof(TruncateTimeFunctionNode));
            var substringNode = new NonTerminal("substring", typeof(FunctionNode));
            var concatNode = new NonTerminal("concat", typeof(ConcatFunctionNode));
            var leftNode = new NonTerminal("left", typeof(FunctionNode));
            var rightNode = new NonTerminal("right", typeof(FunctionNode));
            var containsNode = new NonTerminal("contains", typeof(ContainsFunctionNode));
            var lenNode = new NonTerminal("len", typeof(FunctionNode));
            var trimNode = new NonTerminal("trim", typeof(TrimFunctionNode));
            var trimEndNode = new NonTerminal("trimEnd", typeof(TrimEndFunctionNode));
            var trimStartNode = new NonTerminal("trimStart", typeof(TrimStartFunctionNode));            
            var replaceNode = new NonTerminal("replace", typeof(FunctionNode));
            var nvlNode = new NonTerminal("nvl", typeof(NvlFunctionNode));
            var strNode = new NonTerminal("str", typeof(StrFunctionNode));
            var shuntRatingToFactorNode = new NonTerminal("shuntRatingToFactor",typeof(ShuntRatingToFactorFunctionNode));
            var systemField = new NonTerminal("field", typeof(SystemFieldNode));
            var fieldName = new NonTerminal("fieldName");
            var localizationKey = new NonTerminal("localizationKey", typeof(LocalizationKeyNode));
            var localizeFunction = new NonTerminal("localize", typeof(LocalizeFunctionNode));
            // The list node is Irony's own `ExpressionListNode`, not a type from the `Ast`
            // namespace, and it is shared by array literals and `LOCALIZE` arguments.
            var expressionList = new NonTerminal("expressionList", typeof(Irony.Interpreter.Ast.ExpressionListNode));
            var today = new NonTerminal("today", typeof(TodayNode));
            var newId = new NonTerminal("newid", typeof(NewIdNode));
            var addHoursNode = new NonTerminal("addHours", typeof(AddHoursNode));
            var addDaysNode = new NonTerminal("addDays", typeof(AddDaysNode));
            var addMonthsNode = new NonTerminal("addMonths", typeof(AddMonthsNode));
            var addYearsNode = new NonTerminal("addYears", typeof(AddYearsNode));
            var firstOfMonthNode = new NonTerminal("firstOfMonth", typeof(FirstOfMonthNode));
            var dateAddNode = new NonTerminal("dateAdd", typeof(DateAddNode));
            var dateDiffNode = new NonTerminal("dateDiff", typeof(DateDiffNode));
            var objectProperty = new NonTerminal("objectProperty", typeof(ObjectPropertyNode));
            var yearFunctionNode = new NonTerminal("year", typeof(YearFunctionNode));

            // Base expression is either a terminal or a expression in parenthesis
            Root = expression;

            // Operator precedence decides how the three alternatives combine. For example, `1 + 2
            // * 3` groups as `1 + (2 * 3)` because `*` is at level 10 and `+` at 9.
            expression.Rule = term | unaryExpression | binaryExpression;
            
            // `MakePlusRule` means one or more expressions separated by commas, so an empty list,
            // and therefore `[]`, does not parse.
            expressionList.Rule = MakePlusRule(expressionList, comma, expression);

            // `[` and `]` are absent from the punctuation list, so the bracket tokens stay among
            // the array's parse-tree children alongside the list.
            array.Rule = lbrac + expressionList + rbrac;

            // Every literal, function call, parenthesised group, field reference and `#{...}`
            // token reaches an expression through `term`, which is transient and so leaves no node
            // of its own.
            term.Rule = stringLit | number | date | boolean | nilNode | guid | array | functionNode | tuple | systemField | today | newId | objectProperty;
            
            // The parentheses are punctuation, so `TupleNode` holds only the inner expression.
            // This is how explicit grouping overrides precedence, as in `(1 + 2) * 3`.
            tuple.Rule = lpar + expression + rpar;
            unaryExpression.Rule = unaryOp + expression;
            // Left associativity makes `10 - 4 - 3` parse as `(10 - 4) - 3`, giving 3 rather than
            // 9.
            binaryExpression.Rule = expression + binaryOp + expression;

            // These category non-terminals are all transient, so the concrete function node, such
            // as `IifFunctionNode`, appears directly in the tree.
            functionNode.Rule = logicFunction | mathFunction | stringFunction | systemFunction | localizeFunction | truncateTimeNode;
            
            logicFunction.Rule = iifNode | isNullNode | betweenNode | icaseNode;
            
            mathFunction.Rule = absNode | ceilingNode | floorNode | powerNode | roundNode | minNode | maxNode;

            stringFunction.Rule = substringNode | concatNode | leftNode | rightNode | containsNode | lenNode | trimNode | trimStartNode | trimEndNode | replaceNode;
            
            systemFunction.Rule = nvlNode | strNode | yearFunctionNode | shuntRatingToFactorNode | addHoursNode | addDaysNode | addMonthsNode | addYearsNode | firstOfMonthNode | dateAddNode | dateDiffNode;
            
            iifNode.Rule = ToTerm("IIF") + lpar + expression + comma + expression + comma + expression + rpar;
            // The two ICASE alternatives differ only by a trailing default expression. Since each
            // case is a condition-value pair, an odd argument count such as `ICASE(x > 1, 'a',
            // 'b')` can only match as one pair plus the default `'b'`.
            icaseNode.Rule = ToTerm("ICASE") + lpar + caseListNode + rpar | ToTerm("ICASE") + lpar + caseListNode + comma + expression + rpar;
            caseNode.Rule = expression + comma + expression;
            // Each case consumes exactly two comma-separated expressions, and the list requires at
            // least one case.
            caseListNode.Rule = MakePlusRule(caseListNode, comma, caseNode);

            isNullNode.Rule = ToTerm("ISNULL") + lpar + expression + rpar;
            betweenNode.Rule = ToTerm("BETWEEN") + lpar + expression + comma + expression + comma + expression + rpar;
            
            absNode.Rule = ToTerm("ABS") + lpar + expression + rpar;
            ceilingNode.Rule = ToTerm("CEILING") + lpar + expression + rpar;
            floorNode.Rule = ToTerm("FLOOR") + lpar + expression + rpar;
            powerNode.Rule = ToTerm("POWER") + lpar + expression + comma + expression + rpar;
            // ROUND accepts either two or three arguments; `RoundFunctionNode` receives whichever
            // form matched.
            roundNode.Rule = ToTerm("ROUND") + lpar + expression + comma + expression + rpar | ToTerm("ROUND") + lpar + expression + comma + expression + comma + expression + rpar;
            // MIN and MAX take either exactly two expressions or a single array literal, so
            // `MIN([1, 2, 3])` is accepted while `MIN(1, 2, 3)` is not.
            minNode.Rule = ToTerm("MIN") + lpar + expression + comma + expression + rpar | ToTerm("MIN") + lpar + array + rpar;
            maxNode.Rule = ToTerm("MAX") + lpar + expression + comma + expression + rpar | ToTerm("MAX") + lpar + array + rpar;

            substringNode.Rule = ToTerm("SUBSTRING") + lpar + expression + comma + expression + comma + expression + rpar;
            concatNode.Rule = ToTerm("CONCAT") + lpar + expression + comma + expression + rpar;
            leftNode.Rule = ToTerm("LEFT") + lpar + expression + comma + expression + rpar;
            rightNode.Rule = ToTerm("RIGHT") + lpar + expression + comma + expression + rpar;
            containsNode.Rule = ToTerm("CONTAINS") + lpar + expression + comma + expression + rpar;
            lenNode.Rule = ToTerm("LEN") + lpar + expression + rpar;
            trimNode.Rule = ToTerm("TRIM") + lpar + expression + rpar;
            trimEndNode.Rule = ToTerm("TRIMEND") + lpar + expression + rpar;
            trimStartNode.Rule = ToTerm("TRIMSTART") + lpar + expression + rpar;
            replaceNode.Rule = ToTerm("REPLACE") + lpar + expression + comma + expression + comma + expression + rpar;
            
            addHoursNode.Rule = ToTerm("AddHours") + lpar + expression + comma + expression + rpar;
            addDaysNode.Rule = ToTerm("AddDays") + lpar + expression + comma + expression + rpar;
            addMonthsNode.Rule = ToTerm("AddMonths") + lpar + expression + comma + expression + rpar;
            addYearsNode.Rule = ToTerm("AddYears") + lpar + expression + comma + expression + rpar;
            firstOfMonthNode.Rule = ToTerm("FirstOfMonth") + lpar + expression + rpar;
            // The first argument must be one of the `dateTimePart` keywords rather than an
            // expression, so `DateAdd(day, 1, x)` parses but a quoted `'day'` does not.
            dateAddNode.Rule = ToTerm("DateAdd") + lpar + dateTimePart + comma + expression + comma + expression + rpar;
            dateDiffNode.Rule = ToTerm("DateDiff") + lpar + dateTimePart + comma + expression + comma + expression + rpar;

            nvlNode.Rule = ToTerm("NVL") + lpar + expression + comma + expression + rpar;
            // STR accepts one, two or three arguments through three separate alternatives.
            strNode.Rule = ToTerm("STR") + lpar + expression + rpar | ToTerm("STR") + lpar + expression + comma + expression + rpar | ToTerm("STR") + lpar + expression + comma + expression + comma + expression + rpar;
            yearFunctionNode.Rule = ToTerm("YEAR") + lpar + expression + rpar;

            shuntRatingToFactorNode.Rule = ToTerm("ShuntRatingToFactor") + lpar + expression + rpar; 

            // The localization key is a bare C# identifier, not a quoted string, as in
            // `LOCALIZE(SomeKey)`.
            localizationKey.Rule = TerminalFactory.CreateCSharpIdentifier("localization_key");
            // The optional second part is a comma-separated expression list, so `LOCALIZE(Key, a,
            // b)` passes `a` and `b` as one list node.
            localizeFunction.Rule = ToTerm("LOCALIZE") + lpar + localizationKey + rpar | ToTerm("LOCALIZE") + lpar + localizationKey + comma + expressionList + rpar;

            truncateTimeNode.Rule = ToTerm("TRUNCATETIME") + lpar + expression + rpar;

            // A system field has two or three dot-separated names, such as `${a.b}` or `${a.b.c}`.
            // Because `${`, `.` and `}` are punctuation, `SystemFieldNode` sees only the name
            // tokens.
            systemField.Rule = ToTerm("${") + fieldName + dot + fieldName + "}" | 
                ToTerm("${") + fieldName + dot + fieldName + dot + fieldName + "}";
            // `#{TODAY}` and `#{NEWID}` are each a single key term, so no whitespace is allowed
            // inside the braces.
            today.Rule = ToTerm("#{TODAY}");
            newId.Rule = ToTerm("#{NEWID}");
            
            // The pattern accepts letters, digits and hyphens, so names such as `123` or
            // `my-field` that are not valid C# identifiers can still be used as field names.
            var regex = new RegexBasedTerminal("regex", "[a-zA-Z0-9\\-]+");
            // `NoAstNode` stops Irony from building an AST node for these tokens, leaving the
            // enclosing node to read them from the parse tree.
            regex.Flags |= TermFlags.NoAstNode;

            fieldName.Rule = TerminalFactory.CreateCSharpIdentifier("id") | regex ;
            // `$` is not in the punctuation list, so it remains a child of `ObjectPropertyNode`
            // together with one name (`$a`) or two (`$a.b`).
            objectProperty.Rule = ToTerm("$") + fieldName | 
                ToTerm("$") + fieldName + dot + fieldName;

            // The following are transient nonterminals, their child nodes replace them in the AST (more efficient)
            // Though they are used in AST and are present in the treeview, but they are not present on stack and not used in shift/reduce actions
            MarkTransient(term, expression, unaryOp, binaryOp, functionNode, logicFunction, mathFunction, stringFunction, systemFunction, fieldName);
            // 3. Operators precedence
            RegisterOperators(10, Associativity.Left, "*", "/", "%");
            // Arithmetic binds tighter than comparison, so `a + 1 > b` parses as `(a + 1) > b`.
            RegisterOperators(9, Associativity.Left, "+", "-");
            // Comparisons sit above AND (level 5) and OR (level 4), so `x > 1 AND y < 2 OR z = 3`
            // groups as `((x > 1) AND (y < 2)) OR (z = 3)`.
            RegisterOperators(8, Associativity.Left, "=", ">", "<", ">=", "<=", "<>", "!=", "!<", "!>", "LIKE", "NOT LIKE");
            RegisterOperators(7, Associativity.Left, "^", "&", "|");
            // Giving `NOT` a level above AND lets it take part in the same precedence resolution
            // as the binary operators.
            RegisterOperators(6, Associativity.Left, "NOT");
            RegisterOperators(5, Associativity.Left, "AND");
            // LIKE and NOT LIKE share the comparison level, so "a OR b LIKE c" groups as
            // a OR (b LIKE c).
            RegisterOperators(4, Associativity.Left, "OR", "IN");
            // Add keywords

            AddTermsReportGroup("expression", "IIF", "ISNULL", "BETWEEN", "ICASE", "ABS", "CEILING", "FLOOR", "POWER", "ROUND", "MIN", "MAX", "SUBSTRING", "CONCAT", "LEFT", "RIGHT", "CONTAINS", "LEN", "TRIM", "TRIMSTART", "TRIMEND", "REPLACE", "NVL", "STR", "YEAR", "ShuntRatingToFactor",
                "LOCALIZE", "TRUNCATETIME", "Guid", "Date", "AddHours", "AddDays", "AddMonths", "AddYears", "FirstOfMonth", "DateAdd", "DateDiff");

            // Report groups make syntax-error messages list the alias "expression" in place of
            // each of these individual keywords, literals and openers.
            AddTermsReportGroup("expression", stringLit, number);
            AddTermsReportGroup("expression", "true", "false", "null", "#{TODAY}", "#{NEWID}");
            AddTermsReportGroup("expression", "${", "(", "$", "+", "-", "NOT", "[");
        }
    }
}
