/*
 * Exposes system hierarchy options as DSL variables named $SystemHierarchyOptions.<option>.
 * In-memory evaluation reads the option by reflection over the public properties of
 * HierarchyOptionsHelper. The SQL path detects which known option names an expression uses and
 * binds each one as a command parameter, whose name Build reproduces. Only names listed in
 * HierarchyOptionNames are detected.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.Dsl;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Metadata.SystemOptions.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    public class SystemHierarchyOptionsResolver : IDslVariableResolverStrategy, IDslVariableSqlParameterStrategy, IDslExpressionSqlStatementBuilderStrategy
    {
        private readonly IHierarchyOptionsHelper _hierarchyOptionsHelper;
        private const string OBJECT_NAME = "SystemHierarchyOptions";

        public SystemHierarchyOptionsResolver(IHierarchyOptionsHelper hierarchyOptionsHelper)
        {
            _hierarchyOptionsHelper = hierarchyOptionsHelper;
        }

        public bool CanResolve(string objectName)
        {
            return objectName == OBJECT_NAME;
        }

        public object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope)
        {
            // Reflection over the concrete HierarchyOptionsHelper type is applied to the injected
            // helper instance, so the variable name must be a public property of that class.
            var propertyInfo = typeof(HierarchyOptionsHelper).GetProperty(variableName);
            return propertyInfo.GetValue(_hierarchyOptionsHelper);
        }

        public Type Resolve(string propertyName)
        {
            // Blank names give null; any other name must match a public property of
            // HierarchyOptionsHelper.
            if (string.IsNullOrWhiteSpace(propertyName)) return null;
            var propInfo = typeof(HierarchyOptionsHelper).GetProperty(propertyName);
            return propInfo.PropertyType;
        }

        public bool ContainsDslVariables(string expression, out string[] dslVariablesFound)
        {
            dslVariablesFound = default(string[]);
            var baseName = $"${OBJECT_NAME}.";
            if (!expression.Contains(baseName)) return false;

            // Candidates come from the helper's option list rather than from parsing the
            // expression: each known name is prefixed and kept if the expression contains it, so
            // option X is found in "$SystemHierarchyOptions.X == 1".
            dslVariablesFound = _hierarchyOptionsHelper
                .HierarchyOptionNames
                .Select(x => baseName + x)
                .Where(x => expression.Contains(x))
                .ToArray();

            return dslVariablesFound.Any();
        }

        public void AddSqlParameters(IDbCommand command, GetFacilityMatrixQuery query, IEnumerable<string> dslVariablesFound)
        {
            var baseName = $"${OBJECT_NAME}.";
            // Keeps only entries with this prefix and strips the prefix to recover the option
            // name; no de-duplication is done here.
            var optionNameFound =
                    dslVariablesFound
                        .Where(x => x.StartsWith(baseName))
                        .Select(x => x.Replace(baseName, ""))
                        .ToArray();

            foreach (var optionName in optionNameFound)
            {
                // Enum values are bound by their name string rather than as the enum object.
                var value = _hierarchyOptionsHelper.GetHierarchOption(optionName);
                if (value.GetType().IsEnum)
                    value = value.ToString();

                // Option X is bound as @systemHierarchyOptionsX, the same text Build returns for
                // X.
                command.AddParameter(this.VariableNameBase + optionName, value);
            }
        }

        public string VariableNameBase => "@systemHierarchyOptions";

        public bool CanBuild(string objectName)
        {
            return CanResolve(objectName);
        }

        public string Build(string objectName, string variableName)
        {
            return this.VariableNameBase + variableName;
        }
    }
}
