/*
 * Contract that turns a parsed Irony syntax tree into a string.
 */
using Irony.Interpreter.Ast;

namespace Ixrorio.DataViewer.Core.Dsl.ExpressionBuilding
{
    public interface IReverseFieldComputerExpressionBuilder
    {
        string Build(AstNode rootNode);
    }
}
