using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    /// <summary>
    /// Hands an object property ($Object.Variable) to the first registered strategy that can build
    /// SQL for its object name; with none, no statement is built.
    /// </summary>
    public class DslExpressionSqlStatementBuilder : IDslExpressionSqlStatementBuilder
    {
        private readonly IEnumerable<IDslExpressionSqlStatementBuilderStrategy> _strategies;

        public DslExpressionSqlStatementBuilder(IEnumerable<IDslExpressionSqlStatementBuilderStrategy> strategies)
        {
            _strategies = strategies;
        }

        public bool TryBuildStatement(ObjectPropertyNode node, out string statement)
        {
            var strategy = _strategies.FirstOrDefault(x => x.CanBuild(node.ObjectName));
            statement = strategy?.Build(node.ObjectName, node.VariableName);
            return strategy != null;
        }
    }
}
