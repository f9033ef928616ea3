/*
 * Works out the inherited-value traits of a grid cell. These are whether the property has an
 * inherited or priority inherited output expression, and whether the row is showing one now. A
 * priority inherited value that is in use takes precedence, so the plain inherited value is then
 * reported as not in use.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Metadata;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Metadata.MetaParents;
using Ixrorio.Metadata.MetaProperties.Installed;
using static Ixrorio.Metadata.Wkmk;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Contracts.Domain.ContinuousSurveys;
using Ixrorio.Contracts.Query.Mileposts.Results;
using Ixrorio.Metadata.Resolvers;
using Ixrorio.Core.Security;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Core.Data;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class InheritedValueExpressions
    {
        public static bool HasInheritedValue(IPropertyModel key, IGridRowExpressionScope s)
        {
            return key.HasInheritedOutputExpression;
        }

        public static bool HasPriorityInheritedValue(IPropertyModel key, IGridRowExpressionScope s)
        {
            return key.HasPriorityInheritedOutputExpression;
        }

        public static bool IsUsingInheritedValue(IPropertyModel key, IGridRowExpressionScope s)
        {
            // The priority value outranks the ordinary inherited value, so when one is in effect
            // this returns false before the raw value is read.
            if (HasPriorityInheritedValue(key, s) && IsUsingPriorityInheritedValue(key, s))
            {
                return false;
            }
            // The inherited value shows only when nothing is stored in the raw value and the
            // HasInheritedValue trait reads true. The trait is read and cast only when the raw
            // value is null.
            return s.GetRawRowValue(key.ToTraitType<TraitType.Value>()) == null && (bool)s.GetRowValue(key.ToTraitType<TraitType.HasInheritedValue>());
        }

        public static bool IsUsingPriorityInheritedValue(IPropertyModel key, IGridRowExpressionScope s)
        {
            // Any non-null result from the priority expression counts as in use. The expression is
            // invoked only when the property declares one.
            return key.HasPriorityInheritedOutputExpression && key.InvokePriorityInheritedOutputExpression(s) != null;
        }
        
    }
}
