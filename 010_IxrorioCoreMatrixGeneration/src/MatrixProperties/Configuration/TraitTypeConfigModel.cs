/*
 * Holds one trait's configuration as built by TraitTypeConfigBase: the trait and value types, a
 * property-key filter, and object-typed delegates for input, output and inherited output.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public class TraitTypeConfigModel
    {
        public Action<IPropertyModel, object, IGridRowExpressionScope, Action> InputExpression { get; set; }

        public Func<IPropertyModel, IGridRowExpressionScope, object> OutputExpression { get; set; }

        public Func<IPropertyModel, IGridRowExpressionScope, object> InheritedOutputExpression { get; set; }

        /// <summary>
        /// TraitTypeConfigBase's builder has no method for this delegate, so it is only set by
        /// direct assignment.
        /// </summary>
        public Func<IPropertyModel, IGridRowExpressionScope, object> PriorityInheritedOutputExpression { get; set; }

        public Type TraitType { get; set; }

        public Type TraitValueType { get; set; }

        public Func<MetaPropertyKey, bool> AppliesTo { get; set; }
    }
}
