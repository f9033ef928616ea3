/*
 * Builds an expression into the given FtrDelegateInfo and returns nothing.
 */
namespace Meldemex.Core.Reflection
{
    public interface IExpressionBuilder
    {
        void BuildExpression(FtrDelegateInfo delegateInfo);
    }
}
