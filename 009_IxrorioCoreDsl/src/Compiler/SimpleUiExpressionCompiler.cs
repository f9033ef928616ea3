/*
 * Decides whether a DSL expression can be shown as a left part, an operator and a right part, and
 * splits it if so. Compile trims the text and parses it, and it accepts only a root
 * BinaryExpressionNode. GetStringValue must turn both sides into text, and each side must be a
 * string, number or system field node. Anything else comes back flagged as not simple, with no
 * parts.
 */
using System.Globalization;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class SimpleUiExpression
    {
        public string Left { get; set; }
        public string Right { get; set; }
        public string Operator { get; set; }
        /// <summary>
        /// True for empty input and for a split binary expression. Left, Right and Operator stay
        /// null whenever no split was made.
        /// </summary>
        public bool IsSimpleExpression { get; set; }
    }

    public class SimpleUiExpressionCompiler : ISimpleUiExpressionCompiler
    {
        private readonly ICommonDslParser _dslParser;

        public SimpleUiExpressionCompiler(ICommonDslParser dslParser)
        {
            _dslParser = dslParser;
        }

        public SimpleUiExpression Compile(string dslExpression)
        {
            // Empty input counts as simple with no parts, so no parse is attempted.
            if (dslExpression.IsEmpty())
            {
                return new SimpleUiExpression
                {
                    IsSimpleExpression = true
                };
            }

            // Text that is empty only after trimming also returns the empty simple result.
            dslExpression = dslExpression.Trim();
            if (dslExpression.IsEmpty())
            {
                return new SimpleUiExpression
                {
                    IsSimpleExpression = true
                };
            }

            // Any root node other than a binary expression, for example a function call, is
            // reported as not simple.
            var binaryExpressionNode = _dslParser.Parse(dslExpression) as BinaryExpressionNode;
            if (binaryExpressionNode == null)
            {
                return new SimpleUiExpression
                {
                    IsSimpleExpression = false
                };
            }

            var left = GetStringValue(binaryExpressionNode.Left);
            var right = GetStringValue(binaryExpressionNode.Right);

            // If either side is not a string, number or system field node, the whole expression is
            // not simple.
            if (left == null || right == null)
            {
                return new SimpleUiExpression
                {
                    IsSimpleExpression = false
                };
            }

            return new SimpleUiExpression
            {
                Left = left,
                Operator = binaryExpressionNode.Op,
                Right = right,
                IsSimpleExpression = true
            };
        }

        /// <summary>
        /// Renders a literal node back to DSL text, or returns null for any other node kind.
        /// </summary>
        private string GetStringValue(Irony.Interpreter.Ast.AstNode astNode)
        {
            if (astNode is StringNode)
            {
                // The string value is wrapped in single quotes as it is, so abc becomes 'abc'.
                return "'{0}'".FormatWith(((StringNode) astNode).Value.ToString());
            }
            if (astNode is NumberNode)
            {
                var numberNode = (NumberNode) astNode;
                var value = numberNode.Value;

                // A boxed int? is either a boxed int or null, so this test matches only int
                // values. Any other value must be a boxed decimal, or the cast below throws.
                if (value is int || value is int?)
                {
                    return value.ToString();
                }
                else
                {
                    // Decimals are formatted with the current UI culture, so 1.5 appears as "1,5"
                    // under a culture that uses a comma separator.
                    return ((decimal) value).ToString(CultureInfo.CurrentUICulture);
                }
            }
            if (astNode is SystemFieldNode)
            {
                var systemFieldNode = (SystemFieldNode) astNode;
                // The doubled braces produce literal braces, so parent P, property Q and attribute
                // R give "${P.Q.R}".
                return "${{{0}.{1}.{2}}}".FormatWith(systemFieldNode.ParentName, systemFieldNode.Property, systemFieldNode.Attribute);
            }

            return null;
        }
    }
}
