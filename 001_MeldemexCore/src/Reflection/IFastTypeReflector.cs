/*
 * Reflection helper that builds delegates for constructors and for property getters and setters,
 * each described by an FtrKey. It uses these delegates to activate types and to read or write
 * properties by name. DelegatesCreated exposes a counter as a long.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Meldemex.Core.Reflection
{
    public interface IFastTypeReflector
    {
        long DelegatesCreated { get; }

        object Activate(Type type, params object[] args);
        object Activate<T>(params object[] args);
        /// <summary>
        /// An explicit delegateType chooses the delegate signature; the params overloads above
        /// leave that choice to the implementation.
        /// </summary>
        object Activate(Type type, object[] args, Type delegateType);

        object GetPropertyValue(object instance, string memberName);
        K GetPropertyValue<T, K>(T instance, string memberName);
        void SetPropertyValue(object instance, string memberName, object value);
        void SetPropertyValue<T, K>(T instance, string memberName, K value);

        IFtrDelegateInfo GetConstructorDelegate(Type type, Type[] argTypes, Type delegateType);
        IFtrDelegateInfo GetPropertyGetterDelegate(Type type, string memberName, Type delegateType);
        IFtrDelegateInfo GetPropertySetterDelegate(Type type, string memberName, Type delegateType);
        /// <summary>
        /// General form that takes the member kind, the member name and an ExpressionType; the
        /// typed getter and setter methods cover the common cases.
        /// </summary>
        IFtrDelegateInfo GetDelegate(Type t, Type[] argTypes, MemberTypes memberTypes, string memberName, ExpressionType expressionType, Type delegateType);
        IFtrDelegateInfo GetConstructorDelegate(ConstructorInfo constructorInfo, Type delegateType);
        IFtrDelegateInfo GetPropertyGetterDelegate(PropertyInfo propertyInfo, Type delegateType);
        IFtrDelegateInfo GetPropertySetterDelegate(PropertyInfo propertyInfo, Type delegateType);
        IFtrDelegateInfo GetDelegate(MemberInfo memberInfo, ExpressionType expressionType, Type delegateType);
    }
}
