/*
 * A late-resolving strategy that accepts the attribute "OutputExpression", the same name the
 * functional output strategy accepts. It differs in taking an action of value, scope and callback,
 * which it stores as the property's compiled input expression.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving
{
    using System;
    using Meldemex.Core.Container;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata;

    public class InputExpressionLateResolvingActionableStrategy : ILateResolvingActionableExpressionStrategy
    {
        private readonly IMetaPropertyProviderModel _mppm;
        public InputExpressionLateResolvingActionableStrategy(IMetaPropertyProviderModel mppm)
        {
            _mppm = mppm;
        }

        public bool CanHandle(string attribute)
        {
            return attribute == "OutputExpression";
        }

        public void ResolveExpression(MetaPropertyKey metaPropertyKey, Action<object, IExpressionScope, Action> expr)
        {
            _mppm.GetProperty(metaPropertyKey).SetCompiledExpressionForInputExpression(expr);
        }
    }
}
