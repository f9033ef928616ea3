/*
 * A late-resolving strategy that accepts only the exact, case-sensitive attribute
 * "DisplayValueExpression". It stores the compiled function as the display-value expression of the
 * property looked up by key. ResolveExpression does not check the attribute itself, so CanHandle
 * decides whether it should be called.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving
{
    using System;
    using Meldemex.Core.Container;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata;

    public class DisplayValueExpressionLateResolvingFunctionalStrategy : ILateResolvingFunctionalExpressionStrategy
    {
        private readonly IMetaPropertyProviderModel _mppm;
        public DisplayValueExpressionLateResolvingFunctionalStrategy(IMetaPropertyProviderModel mppm)
        {
            _mppm = mppm;
        }

        public bool CanHandle(string attribute)
        {
            return attribute == "DisplayValueExpression";
        }

        public void ResolveExpression(MetaPropertyKey metaPropertyKey, Func<IExpressionScope, object> expr)
        {
            _mppm.GetProperty(metaPropertyKey).SetDisplayValueExpression(expr);
        }
    }
}
