/*
 * Evaluates DSL variables of the form $BasedOnMode.<enum name> as booleans that say whether the
 * current BasedOnMode equals the named member. In memory, the mode is read from the expression
 * scope. In SQL, Build emits a CASE over the @basedOnMode parameter, and AddSqlParameters fills
 * that parameter from the query's BasedOnSpecification whenever any found variable carries the
 * prefix.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.Dsl;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies {
    public class BasedOnModeObjectResolver : IDslVariableResolverStrategy, IDslVariableSqlParameterStrategy, IDslExpressionSqlStatementBuilderStrategy {
        private const string OBJECT_NAME = "BasedOnMode";

        public object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope) {
            // Compares enum names ignoring case, so a variable "x" is true when the scope's mode
            // is named "X".
            return string.Equals(scope.Get<BasedOnMode>().ToString(), variableName, StringComparison.InvariantCultureIgnoreCase);
        }

        public Type Resolve(string propertyName) {
            return typeof(bool);
        }

        public bool CanResolve(string objectName) {
            return objectName == OBJECT_NAME;
        }

        public bool ContainsDslVariables(string expression, out string[] dslVariablesFound) {
            dslVariablesFound = null;

            var baseName = $"${OBJECT_NAME}.";
            // A quick prefix check avoids testing every enum name when no variable of this object
            // appears.
            var isMatch = expression.Contains(baseName);
            if (!isMatch) {
                return false;
            }

            var variableNames = Enum.GetNames(typeof(BasedOnMode)).Select(x => baseName + x);
            dslVariablesFound = variableNames.Where(x => expression.Contains(x)).ToArray();

            return dslVariablesFound.Length > 0;
        }

        public void AddSqlParameters(IDbCommand command, GetFacilityMatrixQuery query, IEnumerable<string> dslVariablesFound) {
            var baseName = $"${OBJECT_NAME}.";
            // The parameter is added once, however many mode variables were found.
            var isBasedOn = dslVariablesFound.Any(x => x.Contains( baseName ));
            if ( isBasedOn ) {
                command.AddParameter( VariableName, query.BasedOnSpecification.BasedOnMode.ToString() );
            }
        }

        public string VariableName { get { return "@basedOnMode"; } }

        public bool CanBuild(string objectName) {
            return CanResolve(objectName);
        }

        public string Build(string objectName, string variableName) {
            // With no member name, the bare parameter is returned, giving the mode as a string.
            if (string.IsNullOrEmpty(variableName)) {
                return VariableName;
            }

            // Single quotes are doubled so the name stays one SQL literal; the bit result matches
            // the bool type given by Resolve.
            return $"case {VariableName} when '{variableName.Replace("'", "''")}' then cast( 1 as bit ) else cast( 0 as bit ) end";
        }
    }
}
