/*
 * Carries the merged state of one property attribute: a constant value, an optional lazily built
 * value expression, lazily computed dependencies, an optional input expression and optional
 * inactivation contexts. The Lazy wrappers defer building expressions and dependency lists until a
 * caller reads them, and FlattenMetaPropertiesProvider treats a non-null ValueExpression as
 * meaning the attribute is calculated.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public class BootstrapMetadataPropertyAttribute
    {
        public BootstrapMetadataPropertyAttribute(string parent, string property, string trait, object value, bool failOnCircularDependencies, Lazy<Func<IExpressionScope, object>> valueExpression, Lazy<IEnumerable<BootstrapMetadataDependency>> dependencies, Action<object, IExpressionScope, Action> inputExpression = null, Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>> inactivationContexts = null)
        {
            Parent = parent;
            Property = property;
            Attribute = trait;
            Value = value;
            FailOnCircularDependencies = failOnCircularDependencies;
            ValueExpression = valueExpression;
            Dependencies = dependencies;
            InputExpression = inputExpression;
            InactivationContexts = inactivationContexts;
        }

        public string Parent { get; private set; }
        public string Property { get; private set; }
        public string Attribute { get; private set; }
        public object Value { get; private set; }
        public bool FailOnCircularDependencies { get; private set; }
        /// <summary>
        /// ValueExpression and InputExpression have public setters, so both can be replaced after
        /// construction; every other member is fixed by the constructor.
        /// </summary>
        public Lazy<Func<IExpressionScope, object>> ValueExpression { get; set; }
        /// <summary>
        /// Read through Value, the sequence is produced once per instance by Lazy and then reused.
        /// </summary>
        public Lazy<IEnumerable<BootstrapMetadataDependency>> Dependencies { get; private set; }
        public Action<object, IExpressionScope, Action> InputExpression { get; set; }
        public Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>> InactivationContexts { get; private set; }

        public override string ToString()
        {
            return Parent + "." + Property + "." + Attribute;
        }
    }
}
