// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Caliburn.Micro
{
    /// <summary>
    /// Raises PropertyChanged on the UI thread; while IsNotifying is false nothing is raised.
    /// </summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsNotifying { get; set; } = true;

        public virtual void NotifyOfPropertyChange([CallerMemberName] string propertyName = null)
        {
            if (!IsNotifying || PropertyChanged == null)
                return;
            Execute.OnUIThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            NotifyOfPropertyChange(property.GetMemberInfo().Name);
        }
    }

    public static class ExpressionExtensions
    {
        /// <summary>
        /// The member a lambda such as () => Name or x => x.Name reads; a boxing conversion around
        /// the member access is looked through.
        /// </summary>
        public static MemberInfo GetMemberInfo(this Expression expression)
        {
            var body = expression is LambdaExpression lambda ? lambda.Body : expression;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            return ((MemberExpression)body).Member;
        }
    }
}
