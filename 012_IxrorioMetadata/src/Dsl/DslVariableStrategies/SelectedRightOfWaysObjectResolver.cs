/*
 * Supports a single DSL variable, $SelectedRightOfWays.HasSeries, which says whether any series
 * exist for the selected right of ways. In-memory evaluation answers it from the
 * ISeriesSelectionProvider in the expression scope. For SQL, ContainsDslVariables detects the
 * variable, BuildDeclaration emits a T-SQL declare of a bit variable, and Build supplies the
 * variable name the expression refers to.
 */
using Meldemex.Core.Container;
using Ixrorio.Contracts.Metadata.Dsl;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Metadata.Automap.Metadata.Facilities;
using Ixrorio.Metadata.Series;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    public class SelectedRightOfWaysObjectResolver : IDslVariableResolverStrategy, IDslVariableSqlExpressionStrategy, IDslExpressionSqlStatementBuilderStrategy
    {
        private const string OBJECT_NAME = "SelectedRightOfWays";

        public object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope)
        {
            // Any other variable name yields null rather than an error; Resolve mirrors this by
            // giving a type, bool, only for HasSeries.
            if (variableName == nameof(SelectedRightOfWays.HasSeries))
            {
                return scope.Get<ISeriesSelectionProvider>().GetSeriesForSelectedRightOfWays().Any();
            }

            return null;
        }

        public Type Resolve(string propertyName)
        {
            if (propertyName == nameof(SelectedRightOfWays.HasSeries))
            {
                return typeof(bool);
            }

            return null;
        }

        public bool CanResolve(string objectName)
        {
            return objectName == OBJECT_NAME;
        }

        public bool ContainsDslVariables(string expression, out string[] dslVariablesFound)
        {
            dslVariablesFound = null;
            var fullPath = $"${OBJECT_NAME}.{nameof(SelectedRightOfWays.HasSeries)}";
            // A plain substring test against the full path, so the only value ever reported is
            // that path itself.
            if (expression.Contains(fullPath))
            {
                dslVariablesFound = new [] { fullPath };
            }
            return dslVariablesFound?.Length > 0;
        }

        public string VariableNameBase => "@selectedRightOfWays";

        public bool CanBuild(string objectName)
        {
            return CanResolve(objectName);
        }

        public string Build(string objectName, string variableName)
        {
            // Concatenates without a separator, so HasSeries becomes
            // @selectedRightOfWaysHasSeries; the object name is ignored.
            return this.VariableNameBase + variableName;
        }

        public string BuildDeclaration(IDslResolverSpecification specification, IEnumerable<string> dslVariablesFound)
        {
            var fullName = $"${OBJECT_NAME}.{nameof(SelectedRightOfWays.HasSeries)}";
            if (!dslVariablesFound.Contains(fullName)) return null;

            // Uses the same Build call as expression building, so the declared name and the
            // referenced name stay identical.
            var paramName = this.Build(this.VariableNameBase, nameof(SelectedRightOfWays.HasSeries));
            // The count is assigned to a bit, which T-SQL stores as 1 for any nonzero count and 0
            // for none. The statement expects the command to supply @userProfileId.
            var statement =
$@"declare {paramName} bit = (
    SELECT count(s.Id)
    FROM Series s
        inner JOIN SelectedPipeline sp ON sp.PipelineId = s.PipelineId
    where sp.UserProfileId = @userProfileId )";

            return statement;
        }
    }
}
