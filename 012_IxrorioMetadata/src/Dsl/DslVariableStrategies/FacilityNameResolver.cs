/*
 * Resolves DSL references of the form $FacilityName.<code> to the Name attribute of the facility
 * whose code follows the dot. The lookup happens either directly during in-memory evaluation or
 * through SQL parameters. ContainsDslVariables finds the references in an expression,
 * AddSqlParameters binds one parameter per distinct code, and Build returns the parameter name to
 * write into the SQL text. Both rely on GetParameterName, which keeps the bound names and the
 * referenced names identical. The meta facility provider is the only source of the names.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.Dsl;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    public class FacilityNameResolver : IDslVariableResolverStrategy, IDslVariableSqlParameterStrategy, IDslExpressionSqlStatementBuilderStrategy
    {
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMetaFacilitiesItemTypeInfoProvider _typeInfoProvider;
        /// <summary>
        /// CanResolve compares against this through GetObjectName, but scanning and parameter
        /// naming use the constant directly, so overriding GetObjectName changes only which object
        /// names CanResolve accepts.
        /// </summary>
        private const string OBJECT_NAME = "FacilityName";

        public FacilityNameResolver(IMetaFacilityProvider metaFacilityProvider, IMetaFacilitiesItemTypeInfoProvider typeInfoProvider)
        {
            _metaFacilityProvider = metaFacilityProvider;
            _typeInfoProvider = typeInfoProvider;
        }
     
        public bool CanResolve(string objectName)
        {
            return objectName == GetObjectName();
        }

        protected virtual string GetObjectName()
        {
            return OBJECT_NAME;
        }

        /// <summary>
        /// The variable name after the dot is treated as the facility code, so $FacilityName.ABC is
        /// resolved with code ABC; the scope is not consulted.
        /// </summary>
        public object ResolveVariableValue(string objectName, string facilityCode, IExpressionScope scope)
        {
            if (string.IsNullOrEmpty(facilityCode))
            {
                throw new IxrorioException("No facility code given.");
            }

            return _metaFacilityProvider.GetFacilityAttribute(new FacilityCode(facilityCode), "Name");
        }

        protected virtual string GetFacilityCode(IExpressionScope scope)
        {
            return scope.Get<FacilityCode>().Token;
        }

        /// <summary>
        /// Every property of this object is typed as string, whatever its name.
        /// </summary>
        public Type Resolve(string propertyName)
        {
            return typeof(string);
        }

        public bool ContainsDslVariables(string expression, out string[] dslVariablesFound)
        {
            dslVariablesFound = null;

            var baseName = $"${OBJECT_NAME}.";
            // This ordinal Contains check runs first, so an expression without the exact-case
            // prefix returns false before the regex is built.
            if (!expression.Contains(baseName)) return false;

            // Matches the prefix followed by word characters, ignoring case; for
            // "$FacilityName.ABC + 1" the result is ["$FacilityName.ABC"].
            var regex = new Regex($@"\${OBJECT_NAME}\.\w+", RegexOptions.IgnoreCase);
            dslVariablesFound = regex.Matches(expression).Cast<Match>().Select(x => x.Value).ToArray();
            return dslVariablesFound.Any();
        }

        public void AddSqlParameters(IDbCommand command, GetFacilityMatrixQuery query, IEnumerable<string> dslVariablesFound)
        {
            var baseName = $"${OBJECT_NAME}.";
            // Keeps only entries that carry this prefix, strips the prefix to get the facility
            // code, and removes duplicates so each code is bound once.
            var propertyNames =
                    dslVariablesFound
                        .Where(x => x.StartsWith(baseName))
                        .Select(x => x.Replace(baseName, "")).Distinct();

            foreach (var propertyName in propertyNames)
            {
                var facilityName = _metaFacilityProvider.GetFacilityAttribute(new FacilityCode(propertyName), "Name");
                // Code ABC is bound as @facilityName_ABC, the same name Build returns for that
                // code.
                command.AddParameter(GetParameterName(propertyName), facilityName);
            }
        }

        /// <summary>
        /// Prefix of every parameter this resolver adds; GetParameterName appends the facility code
        /// after an underscore.
        /// </summary>
        public string VariableName => "@facilityName";

        private string GetParameterName(string facilityCode)
        {
            return $"{VariableName}_{facilityCode}";
        }

        /// <summary>
        /// Builds SQL names for exactly the object names this class resolves.
        /// </summary>
        public bool CanBuild(string objectName)
        {
            return CanResolve(objectName);
        }

        /// <summary>
        /// Each FacilityName variable builds to a parameter name per facility code, which is consistent with
        /// the parameters added above.
        /// </summary>
        public string Build(string objectName, string variableName)
        {
            return GetParameterName(variableName);
        }
    }
}
