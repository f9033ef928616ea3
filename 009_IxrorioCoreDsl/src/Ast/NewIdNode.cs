/*
 * Declares a node kind with no members of its own; it keeps the base AstNode setup.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class NewIdNode : AstNode
    {
    }
}
