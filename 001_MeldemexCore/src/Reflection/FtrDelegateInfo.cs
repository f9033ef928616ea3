using System;
using System.Linq.Expressions;

namespace Meldemex.Core.Reflection
{
    /// <summary>
    /// Cached expression and delegate are NonSerialized, so a deserialized instance has null for
    /// both and must be rebuilt.
    /// </summary>
    [Serializable]
    public class FtrDelegateInfo : IFtrDelegateInfo
    {
        [NonSerialized]
        private Expression lambda;
        [NonSerialized]
        private Delegate compiledExpression;

        /// <summary>
        /// syncRoot is the lock used while building this entry and must be shared by every caller
        /// of the same key.
        /// </summary>
        public FtrDelegateInfo(FtrKey key, object syncRoot)
        {
            Key = key;
            SyncRoot = syncRoot;
        }

        /// <summary>
        /// The lambda expression behind the delegate.
        /// </summary>
        public Expression Lambda
        {
            get { return lambda; }
            set { lambda = value; }
        }

        /// <summary>
        /// The compiled lambda expression.
        /// </summary>
        public Delegate CompiledExpression
        {
            get { return compiledExpression; }
            set { compiledExpression = value; }
        }

        /// <summary>
        /// The unique key that represents the compiled expression.
        /// </summary>
        public FtrKey Key { get; private set; }

        public object SyncRoot { get; private set; }
    }
}
