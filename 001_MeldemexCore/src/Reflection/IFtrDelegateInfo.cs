using System.Linq.Expressions;

namespace Meldemex.Core.Reflection
{
    public interface IFtrDelegateInfo
    {
        /// <summary>
        /// The lambda expression
        /// </summary>
        Expression Lambda { get; }
        
        /// <summary>
        /// The compiled (concrete) expression
        /// </summary>
        System.Delegate CompiledExpression { get; }

        /// <summary>
        /// Identifies this delegate.
        /// </summary>
        FtrKey Key { get; }
        
    }
}
