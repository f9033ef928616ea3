using System;
using System.Reflection;
using System.Linq.Expressions;

namespace Meldemex.Core.Reflection
{
    [Serializable]
    public class ExpressionBuilder : IExpressionBuilder
    {
        /// <summary>
        /// Builds the expression.
        /// </summary>
        /// <param name="delegateInfo">The delegate info.</param>
        /// <exception cref="NotSupportedException">The member type or the expression type is not supported by this class.</exception>
        public void BuildExpression(FtrDelegateInfo delegateInfo)
        {
            switch (delegateInfo.Key.MemberType)
            {
                case MemberTypes.Constructor:
                    {
                        CreateActivator(delegateInfo);
                        break;
                    }

                case MemberTypes.Property:
                    {
                        switch (delegateInfo.Key.ExpressionType)
                        {
                            case ExpressionType.MemberAccess:
                                {
                                    CreateGetter(delegateInfo);
                                    break;
                                }

                            case ExpressionType.Assign:
                                {
                                    CreateSetter(delegateInfo);
                                    break;
                                }
                            
                            default:
                                {
                                    throw new NotSupportedException(string.Format("The ExpressionTypes {0} is not supported for properties by this class.", delegateInfo.Key.ExpressionType));
                                }
                        }
                        break;
                    }

                default:
                    {
                        throw new NotSupportedException(string.Format("The MemberTypes {0} is not supported by this class.", delegateInfo.Key.MemberType));
                    }
            }
        }


        /// <summary>
        /// Creates the constructor expression and delegate used in execuation.
        /// </summary>
        /// <param name="delegateInfo">The delegate info.</param>
        /// <exception cref="ArgumentException">Unable to locate a constructor for the {0} with {1} number of parameters.</exception>
        private void CreateActivator(FtrDelegateInfo delegateInfo)
        {
            // Reuses a member resolved earlier. Otherwise it looks the member up once and stores
            // it through SetResolvedMemberInfo, so later builds skip the reflection lookup.
            // Compiling still happens on every build.
            ConstructorInfo constructorInfo = delegateInfo.Key.ResolvedMemberInfo as ConstructorInfo;
            if (constructorInfo == null)
            {
                // Null ArgTypes selects the parameterless constructor. GetConstructor matches
                // public instance constructors only.
                Type[] parameterTypes = delegateInfo.Key.ArgTypes ?? new Type[] { };
                constructorInfo = delegateInfo.Key.Type.GetConstructor(parameterTypes);
                if (constructorInfo == null)
                {
                    throw new ArgumentException(string.Format("Unable to locate a constructor for the Type {0} with {1} number of parameters.", delegateInfo.Key.Type, parameterTypes.Length));
                }

                delegateInfo.Key.SetResolvedMemberInfo(constructorInfo);
            }

            ParameterExpression argsParameter = Expression.Parameter(typeof(object[]), "args");
            // Arguments are positional. When the delegate runs, args must hold at least one item
            // per constructor parameter, each convertible to that parameter's type, or the call
            // throws.
            Expression[] argsExressions = CreateArgsIndexerExpressions(constructorInfo.GetParameters(), argsParameter);
            Expression construction = Expression.New(constructorInfo, argsExressions);
            // DelegateType must take a single object[] and return the constructed type or a
            // type it is assignable to, such as Func<object[], Foo> or Func<object[], object>; a
            // value type returned as object is boxed here.
            Type returnType = delegateInfo.Key.DelegateType.GetMethod("Invoke").ReturnType;
            if (returnType != construction.Type)
            {
                construction = Expression.Convert(construction, returnType);
            }
            LambdaExpression lambda = Expression.Lambda(delegateInfo.Key.DelegateType, construction, argsParameter);

            delegateInfo.Lambda = lambda;
            delegateInfo.CompiledExpression = lambda.Compile();
        }

        /// <summary>
        /// Creates the getter expression and delegate used in execuation.
        /// </summary>
        /// <param name="delegateInfo">The delegate info.</param>
        /// <exception cref="ArgumentException">Unable to locate a property for the {0} named {1} with {2} number of parameters.</exception>
        private void CreateGetter(FtrDelegateInfo delegateInfo)
        {
            PropertyInfo property = delegateInfo.Key.ResolvedMemberInfo as PropertyInfo;
            if (property == null)
            {
                Type[] parameterTypes = delegateInfo.Key.ArgTypes ?? new Type[] { };
                // An empty type array matches a property that has no index parameters.
                property = delegateInfo.Key.Type.GetProperty(delegateInfo.Key.MemberName, parameterTypes);
                if (property == null)
                {
                    throw new ArgumentException(string.Format("Unable to locate a property for the Type {0} named {1} with {2} number of parameters.", delegateInfo.Key.Type, delegateInfo.Key.MemberName, parameterTypes.Length));
                }

                delegateInfo.Key.SetResolvedMemberInfo(property);
            }


            // DelegateType must have exactly two generic arguments, the target first and the
            // result second.
            Type[] arguments = delegateInfo.Key.DelegateType.GetGenericArguments();
            // Func<TTarget, TType>
            Type targetType = arguments[0];
            Type finalDestinationType = arguments[1];
            ParameterExpression target = Expression.Parameter(targetType, "x");

            // property access
            Expression body = target;
            // if the type is not the same type as the delegate expects, convert it
            // ex: delegate expects a ControlClass and the target type is a CustomControl
            if (targetType != delegateInfo.Key.Type)
            {
                body = Expression.Convert(body, delegateInfo.Key.Type);
            }

            body = Expression.Property(body, property);

            // check to see if the return type on the property matches what the delegate expects
            if (property.PropertyType != finalDestinationType)
            {
                // Example: an int property read through Func<Foo, object> is boxed here.
                body = Expression.Convert(body, finalDestinationType);
            }

            var lambda = Expression.Lambda(delegateInfo.Key.DelegateType, body, target);

            delegateInfo.Lambda = lambda;
            delegateInfo.CompiledExpression = lambda.Compile();
        }

        /// <summary>
        /// Creates the setter expression and delegate used in execuation.
        /// </summary>
        /// <param name="delegateInfo">The delegate info.</param>
        /// <exception cref="ArgumentException">Unable to locate a property for the {0} named {1} with {2} number of parameters.</exception>
        private void CreateSetter(FtrDelegateInfo delegateInfo)
        {
            PropertyInfo property = delegateInfo.Key.ResolvedMemberInfo as PropertyInfo;
            if (property == null)
            {
                Type[] parameterTypes = delegateInfo.Key.ArgTypes ?? new Type[] { };
                property = delegateInfo.Key.Type.GetProperty(delegateInfo.Key.MemberName, parameterTypes);
                if (property == null)
                {
                    throw new ArgumentException(string.Format("Unable to locate a property for the Type {0} named {1} with {2} number of parameters.", delegateInfo.Key.Type, delegateInfo.Key.MemberName, parameterTypes.Length));
                }

                delegateInfo.Key.SetResolvedMemberInfo(property);
            }


            // Expects DelegateType with the target first and the value second, e.g. Action<object,
            // object> or Action<Foo, string>.
            Type[] arguments = delegateInfo.Key.DelegateType.GetGenericArguments();
            Type targetType = arguments[0];
            Type valueType = arguments[1];

            ParameterExpression target = Expression.Parameter(targetType, "x");
            ParameterExpression value = Expression.Parameter(valueType, "value");
            
            // target.Property
            Expression body = target;
            // A delegate typed on a base type such as object gets its target cast to Key.Type. A
            // wrong instance throws InvalidCastException when the delegate runs.
            if (!delegateInfo.Key.Type.IsAssignableFrom(targetType))
            {
                body = Expression.Convert(body, delegateInfo.Key.Type);
            }

            body = Expression.Property(body, property);

            // value
            Expression converted = value;
            if (!property.PropertyType.IsAssignableFrom(valueType))
            {
                // Example: an object value headed for an int property is unboxed here. A wrongly
                // typed value throws InvalidCastException at run time, and a null one throws
                // NullReferenceException.
                converted = Expression.Convert(value, property.PropertyType);
            }

            // target.Property = value
            body = Expression.Assign(body, converted);


            LambdaExpression lambda = Expression.Lambda(delegateInfo.Key.DelegateType, body, target, value);

            delegateInfo.Lambda = lambda;
            delegateInfo.CompiledExpression = lambda.Compile();
        }


        /// <summary>
        /// Creates the args indexer expressions.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="argsParameter">The args parameter.</param>
        /// <returns></returns>
        private static Expression[] CreateArgsIndexerExpressions(ParameterInfo[] parameters, ParameterExpression argsParameter)
        {
            // Example: a constructor (string, int) receives (string)args[0] and (int)args[1].
            Expression[] argsExressions = new Expression[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ConstantExpression index = Expression.Constant(i);
                UnaryExpression castArrayAccess = Expression.Convert(Expression.ArrayAccess(argsParameter, index), parameters[i].ParameterType);

                argsExressions[i] = castArrayAccess;
            }

            return argsExressions;
        }
    }
}
