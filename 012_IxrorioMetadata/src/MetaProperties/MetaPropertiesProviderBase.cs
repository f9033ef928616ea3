/*
 * Builds, once and on first use, a three-level lookup from parent name to property name to
 * attribute name to a BootstrapMetadataPropertyAttribute, and answers existence and value queries
 * against it. Subclasses supply the table through InitializeInner, which can call
 * InitializeAttribute for each expression attribute of a configured property. InitializeAttribute
 * wraps the configured expression, its declared dependencies, and any input expression and
 * inactivation contexts into one attribute entry. ChangeProperty is a separate static helper that
 * converts a string to the type of a named MetaPropertiesItem property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties {
    public abstract class MetaPropertiesProviderBase : IMetaPropertiesProviderBase {
        /// <summary>
        /// Built by InitializeInner on the first read of Value. The default Lazy mode runs the
        /// builder at most once, even when threads race on that first read.
        /// </summary>
        private readonly Lazy<ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>> _properties;
        protected static readonly string OutputExpressionName = "OutputExpression";
        protected static readonly string InheritedOutputExpressionName = "InheritedOutputExpression";
        protected static readonly string PriorityInheritedOutputExpressionName = "PriorityInheritedOutputExpression";

        protected MetaPropertiesProviderBase() {
            _properties = new Lazy<ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>>(InitializeInner);
        }

        protected abstract ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner();

        public void Initialize() {
            // Reading Value only to force the table to be built now rather than on the first
            // query.
            var _ = _properties.Value;
        }

        public bool HasParent(string parent) {
            return _properties.Value.ContainsKey(parent);
        }

        public bool HasProperty(string parent, string property) {
            return _properties.Value.ContainsKeys(parent, property);
        }

        public BootstrapMetadataPropertyAttribute GetAttribute(string parent, string property, string attribute) {
            return _properties.Value[parent, property, attribute];
        }

        public bool HasAttribute(string parent, string property, string attribute) {
            return _properties.Value.ContainsKeys(parent, property, attribute);
        }

        public bool TryGetAttribute(string parent, string property, string attribute, out BootstrapMetadataPropertyAttribute value) {
            return _properties.Value.TryGet(parent, property, attribute, out value);
        }

        public IEnumerable<string> GetParents() {
            // ToArray hands callers a snapshot instead of a live view over the table's keys.
            return _properties.Value.GetFirstLevelKeys().ToArray();
        }

        public IEnumerable<string> GetProperties(string parent) {
            return _properties.Value.GetSecondLevelKeys(parent).ToArray();
        }

        /// <summary>
        /// Given an abstract property name and value, will assign to a concrete implementation which already exists.
        ///
        /// It's implied that the property is pre-existing, however, if not, an exception is now thrown.
        /// </summary>
        /// <exception cref="IxrorioException">Throws when the property cannot be found, as well as throwing if
        /// a type conversion cannot be made</exception>
        /// <returns>The type converted value</returns>
        public static object ChangeProperty(string propertyName, string value) {
            // Looked up by name on MetaPropertiesItem, so propertyName must match a public
            // property there exactly, including case.
            var property = typeof(MetaPropertiesItem).GetProperty(propertyName);
            if (property == null || !property.CanWrite) {
                throw new IxrorioException("Could not find property {0} on {1}. Check your property implementation, all regular settable properties on entities must have a protected setter.", propertyName, typeof(MetaPropertiesItem));
            }

            // Strings need no conversion, so the value is returned unchanged and no converter is
            // looked up.
            if (property.PropertyType == typeof(string)) {
                return value;
            }

            var converter = TypeDescriptor.GetConverter(property.PropertyType);
            if (converter == null) {
                throw new IxrorioException("Failed to get type converter for {0}", property.PropertyType);
            }

            // Converts with the converter's default culture. For example, a bool property with
            // value "true" returns the boxed true, and text the converter cannot parse makes this
            // call throw.
            return converter.ConvertFromString(value);
        }

        /// <summary>
        /// Accepts only attributes marked as expressions. It reads the MetaPropertyConfigModel
        /// property whose name equals the attribute name and stores the result in dim under
        /// (parent, property, attribute), replacing any earlier entry with the same three keys.
        /// </summary>
        protected virtual void InitializeAttribute(MetaPropertyAttributesItem attributesItem,
            string parent,
            string property,
            MetaPropertyConfigModel item,
            ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim) {
            var attributeName = attributesItem.Name;

            // A null ValueIsExpression counts as "not an expression" and is rejected just like
            // false.
            if (attributesItem.ValueIsExpression != true) {
                throw new IxrorioException("Attribute '{0}' is not marked as an expression.", attributeName);
            }

            var valueExpr = typeof(MetaPropertyConfigModel).GetProperty(attributeName);

            if (valueExpr == null) {
                throw new IxrorioException("Could not find property '{0}' on {1}.", attributeName, typeof(MetaPropertyConfigModel));
            }

            // The property must hold a Func<IExpressionScope, dynamic> or null; any other type
            // makes this cast throw.
            var expr = (Func<IExpressionScope, dynamic>) valueExpr.GetValue(item, null);
            // A null expression is stored as a null Lazy rather than a Lazy that yields null.
            // MetaPropertyProviderService.HasNonEmptyAttributeExpression relies on this to report
            // "no expression".
            var valueExpression = (expr == null)
                ? null
                : new Lazy<Func<IExpressionScope, dynamic>>(() => expr);

            var dependsOnFunc = item.GetDependsOn(attributeName);
            // Deferred until first read, so dependsOnFunc is not called while the table is being
            // built. Each referenced property then yields three dependencies, one for each
            // output-expression attribute. For example, a reference to (Order, Total) gives
            // (Order, Total, OutputExpression), (Order, Total, InheritedOutputExpression) and
            // (Order, Total, PriorityInheritedOutputExpression).
            var dependsOn = new Lazy<IEnumerable<BootstrapMetadataDependency>>(() =>
                DependsOnOutputExpression(dependsOnFunc)
                    .Union(DependsOnInheritedOutputExpression(dependsOnFunc))
                    .Union(DependsOnPriorityInheritedOutputExpression(dependsOnFunc))
                    .ToArray()
            );

            // Only the OutputExpression attribute carries the input expression and the
            // inactivation contexts; every other attribute gets null and an empty context list.
            // The service reads both from that attribute alone.
            var inputExpression = (attributeName == OutputExpressionName) ? item.InputExpression : null;
            var inactivationContexts =
                attributeName == OutputExpressionName ? item.GetInactivationContexts() : Enumerable.Empty<Func<MetaPropertyKey, MetaParentKey>>;

            // A missing FailOnCircularDependencies setting is passed as false.
            var attributeValue = new BootstrapMetadataPropertyAttribute(parent, property, attributeName, null, attributesItem.FailOnCircularDependencies.GetValueOrDefault(), valueExpression, dependsOn, inputExpression, inactivationContexts);
            dim[attributeValue.Parent, attributeValue.Property, attributeValue.Attribute] = attributeValue;
        }

        protected static IEnumerable<BootstrapMetadataDependency> DependsOnOutputExpression(Func<IEnumerable<MetaPropertyKey>> dependsOnFunc) {
            // Calls dependsOnFunc again on each evaluation, so the three helpers together invoke
            // it three times.
            return dependsOnFunc().Select(x => new BootstrapMetadataDependency(x.ParentKey.ParentName, x.PropertyName, OutputExpressionName));
        }

        protected static IEnumerable<BootstrapMetadataDependency> DependsOnInheritedOutputExpression(Func<IEnumerable<MetaPropertyKey>> dependsOnFunc) {
            return dependsOnFunc().Select(x => new BootstrapMetadataDependency(x.ParentKey.ParentName, x.PropertyName, InheritedOutputExpressionName));
        }

        protected static IEnumerable<BootstrapMetadataDependency> DependsOnPriorityInheritedOutputExpression(Func<IEnumerable<MetaPropertyKey>> dependsOnFunc) {
            return dependsOnFunc().Select(x => new BootstrapMetadataDependency(x.ParentKey.ParentName, x.PropertyName, PriorityInheritedOutputExpressionName));
        }
    }
}
