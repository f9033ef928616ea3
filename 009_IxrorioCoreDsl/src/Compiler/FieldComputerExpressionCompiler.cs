/*
 * Compiles field computer expressions with a parser of their own. The builder then turns the tree
 * into a string and can be given an index and parent keys.
 */
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class FieldComputerExpressionCompiler : IFieldComputerExpressionCompiler
    {
        private readonly IFieldComputerDslParser _parser;
        private readonly IFieldComputerExpressionBuilder _fieldComputerExpressionBuilder;

        public FieldComputerExpressionCompiler(IFieldComputerDslParser parser, IFieldComputerExpressionBuilder fieldComputerExpressionBuilder)
        {
            _parser = parser;
            _fieldComputerExpressionBuilder = fieldComputerExpressionBuilder;
        }

        public string Compile(string dslExpression)
        {
            // The short form passes null for both the index and the parent keys, so the builder
            // gets no index context.
            return Compile(dslExpression, null, null);
        }

        public string Compile(string dslExpression, int? index, MetaParentKey[] indexParentKeys)
        {
            var rootNode = _parser.Parse(dslExpression);
            // The index and parent keys go straight to the builder; this class neither checks nor
            // uses them.
            return _fieldComputerExpressionBuilder.Build(rootNode, index, indexParentKeys);
        }
    }
}
