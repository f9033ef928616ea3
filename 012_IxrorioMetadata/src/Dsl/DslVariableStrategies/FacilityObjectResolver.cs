using System;
using System.Linq;
using System.Text.RegularExpressions;
using Meldemex.Core.Container;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    /// <summary>
    /// Resolves the variables of a DSL facility object, e.g. $TopFacility.Name: each variable is an
    /// attribute of the facility type the subclass picks from the scope.
    /// </summary>
    public abstract class FacilityObjectResolver : IDslVariableResolverStrategy
    {
        private readonly IDslFacilityPropertyProvider _dslFacilityPropertyProvider;
        private readonly IMetaFacilitiesItemTypeInfoProvider _typeInfoProvider;

        protected FacilityObjectResolver(IDslFacilityPropertyProvider dslFacilityPropertyProvider, IMetaFacilitiesItemTypeInfoProvider typeInfoProvider)
        {
            _dslFacilityPropertyProvider = dslFacilityPropertyProvider;
            _typeInfoProvider = typeInfoProvider;
        }

        protected abstract string GetObjectName();

        protected abstract string GetFacilityCode(IExpressionScope scope);

        public abstract string VariableNameBase { get; }

        public bool CanResolve(string objectName)
        {
            return objectName == GetObjectName();
        }

        /// <summary>
        /// The type of the facility attribute, or null when the facility has no such attribute.
        /// </summary>
        public Type Resolve(string propertyName)
        {
            if (!_typeInfoProvider.GetAttributeNames().Contains(propertyName)) return null;
            return typeof(MetaFacilitiesItem).GetProperty(propertyName)?.PropertyType;
        }

        public bool ContainsDslVariables(string expression, out string[] dslVariablesFound)
        {
            dslVariablesFound = null;
            var baseName = $"${GetObjectName()}.";
            if (!expression.Contains(baseName)) return false;

            var regex = new Regex($@"\${GetObjectName()}\.\w+", RegexOptions.IgnoreCase);
            dslVariablesFound = regex.Matches(expression).Cast<Match>().Select(x => x.Value).ToArray();
            return dslVariablesFound.Any();
        }

        public object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope)
        {
            return _dslFacilityPropertyProvider.GetFacilityAttribute(GetFacilityCode(scope), variableName);
        }
    }
}
