/*
 * A late-resolving strategy that accepts only the exact attribute "OutputExpression". It stores
 * the compiled function as the output expression of the property looked up by key.
 * ResolveExpression does not recheck the attribute, so callers rely on CanHandle to route here.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving
{
    using System;
    using Meldemex.Core.Container;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata;

    public class OutputExpressionLateResolvingFunctionalStrategy : ILateResolvingFunctionalExpressionStrategy
    {
        private readonly IMetaPropertyProviderModel _mppm;
        public OutputExpressionLateResolvingFunctionalStrategy(IMetaPropertyProviderModel mppm)
        {
            _mppm = mppm;
        }

        public bool CanHandle(string attribute)
        {
            return attribute == "OutputExpression";
        }

        public void ResolveExpression(MetaPropertyKey metaPropertyKey, Func<IExpressionScope, object> expr)
        {
            _mppm.GetProperty(metaPropertyKey).SetOutputExpression(expr);
        }
    }
}
