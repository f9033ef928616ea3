/*
 * A late-resolving strategy that accepts only the exact attribute "EnabledCondition". It stores
 * the compiled function as the enabled condition of the property looked up by key.
 * ResolveExpression does not recheck the attribute, so callers rely on CanHandle to route here.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving
{
    using System;
    using Meldemex.Core.Container;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata;

    public class EnabledConditionLateResolvingFunctionalStrategy : ILateResolvingFunctionalExpressionStrategy
    {
        private readonly IMetaPropertyProviderModel _mppm;
        public EnabledConditionLateResolvingFunctionalStrategy(IMetaPropertyProviderModel mppm)
        {
            _mppm = mppm;
        }

        public bool CanHandle(string attribute)
        {
            return attribute == "EnabledCondition";
        }

        public void ResolveExpression(MetaPropertyKey metaPropertyKey, Func<IExpressionScope, object> expr)
        {
            _mppm.GetProperty(metaPropertyKey).SetEnabledCondition(expr);
        }
    }
}
