/*
 * The field is enabled only when the activation check passes and the raw values of property2 and
 * property3 are both null.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class ShuntComboExpressions
    {
        public static object GetEnabledCondition(IExpressionScope cx, MetaPropertyKey property1, MetaPropertyKey property2, MetaPropertyKey property3, MetaPropertyKey activateProperty1 = null, MetaPropertyKey activateProperty2 = null)
        {
            // Without activateProperty1, or with it true, activation passes. Otherwise
            // activateProperty2 must be given and true; for example, first false and second true
            // passes.
            bool ActivateProperty(IExpressionScope x)
            {
                if (activateProperty1 != null && (bool?) x.GetRawRowValue(activateProperty1) != true)
                {
                    return activateProperty2 != null && (bool?)x.GetRawRowValue(activateProperty2) == true;
                }

                return true;
            }

            return ActivateProperty(cx) && cx.GetRawRowValue(property2) == null && cx.GetRawRowValue(property3) == null;
        }
    }
}
