using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Meldemex.Core.Extensions;
using Irony.Interpreter.Ast;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    /// <summary>
    /// Compiles a syntax tree into a delegate over an IExpressionContext. Operators and functions
    /// become calls to the CSharpExpressionHelper overload chosen for the argument types; fields
    /// and object variables are read from the context and typed by the property type resolvers.
    /// IIF, ICASE, NVL and array literals are built inline over the common type of their values.
    /// </summary>
    public class CSharpExpressionBuilder : ICSharpExpressionBuilder
    {
        private readonly IDslPropertyTypeResolver _dslPropertyTypeResolver;
        private readonly IDslObjectPropertyTypeResolver _dslObjectPropertyTypeResolver;

        public CSharpExpressionBuilder(IDslPropertyTypeResolver dslPropertyTypeResolver, IDslObjectPropertyTypeResolver dslObjectPropertyTypeResolver)
        {
            _dslPropertyTypeResolver = dslPropertyTypeResolver;
            _dslObjectPropertyTypeResolver = dslObjectPropertyTypeResolver;
        }

        /// <summary>
        /// The NULL literal: it has no type of its own and takes that of the place it is used in.
        /// </summary>
        private static readonly Expression NullLiteral = Expression.Constant(null);

        private static readonly Dictionary<string, string> _binaryOperatorMethods = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "+", "Add" }, { "-", "Subtract" }, { "*", "Multiply" }, { "/", "Divide" }, { "%", "Modulo" },
                { "=", "Equal" }, { "<>", "NotEqual" }, { "<", "LessThan" }, { ">", "GreaterThan" },
                { "<=", "LessThanOrEqual" }, { ">=", "GreaterThanOrEqual" },
                { "AND", "And" }, { "OR", "Or" }, { "LIKE", "Like" }, { "NOT LIKE", "NotLike" }
            };

        private static readonly Dictionary<string, string> _unaryOperatorMethods = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "-", "Negate" }, { "NOT", "Not" }
            };

        private static readonly MethodInfo _convertValueMethod = typeof(CSharpExpressionBuilder).GetMethod(nameof(ConvertValue), BindingFlags.NonPublic | BindingFlags.Static);

        public Func<IExpressionContext, object> BuildExpression(AstNode rootNode)
        {
            var context = Expression.Parameter(typeof(IExpressionContext), "context");
            var body = Coerce(Build(rootNode, context), typeof(object));
            return Expression.Lambda<Func<IExpressionContext, object>>(body, context).Compile();
        }

        /// <summary>
        /// The type the compiled expression yields for the node; null for a bare NULL literal.
        /// </summary>
        public Type GetTypeFor(AstNode rootNode)
        {
            var body = Build(rootNode, Expression.Parameter(typeof(IExpressionContext), "context"));
            return body == NullLiteral ? null : body.Type;
        }

        private Expression Build(AstNode node, ParameterExpression context)
        {
            switch (node)
            {
                case TupleNode tuple:
                    return Build(tuple.Expression, context);
                case NilNode _:
                    return NullLiteral;
                case LiteralNode literal:
                    return Expression.Constant(literal.Value);
                case BooleanNode boolean:
                    return Expression.Constant(boolean.Value);
                case DateNode date:
                    return Expression.Constant(date.Value);
                case GuidNode guid:
                    return Expression.Constant(guid.Value);
                case DateTimePartNode datePart:
                    return Expression.Constant(datePart.Value);
                case TodayNode _:
                    return Expression.Call(context, nameof(IExpressionContext.GetCurrentDateTime), null);
                case NewIdNode _:
                    return Expression.Call(context, nameof(IExpressionContext.GetNewGuid), null);
                case SystemFieldNode field:
                    return ReadValue(
                        Expression.Call(context, nameof(IExpressionContext.GetFieldValue), null,
                            Expression.Constant(field.ParentName), Expression.Constant(field.Property), Expression.Constant(field.Attribute)),
                        _dslPropertyTypeResolver.GetDotNetTypeFor(field.DslProperty));
                case ObjectPropertyNode objectProperty:
                    return ReadValue(
                        Expression.Call(context, nameof(IExpressionContext.GetObjectVariableValue), null,
                            Expression.Constant(objectProperty.ObjectName), Expression.Constant(objectProperty.VariableName, typeof(string))),
                        _dslObjectPropertyTypeResolver.GetType(objectProperty.ObjectName, objectProperty.VariableName));
                case BinaryExpressionNode binary:
                    return CallHelper(_binaryOperatorMethods[binary.Op], context, binary.Left, binary.Right);
                case UnaryExpressionNode unary:
                    return unary.Op == "+" ? Build(unary.Argument, context) : CallHelper(_unaryOperatorMethods[unary.Op], context, unary.Argument);
                case IifFunctionNode iif:
                    var branches = ToCommonType(Build(iif.IfTrue, context), Build(iif.IfFalse, context));
                    return Expression.Condition(IsTrue(Build(iif.Test, context), "IIF"), branches[0], branches[1]);
                case ICaseFunctionNode icase:
                    return BuildICase(icase, context);
                case NvlFunctionNode nvl:
                    var values = ToCommonType(nvl.Arguments.Select(x => Build(x, context)).ToArray());
                    return Expression.Coalesce(values[0], values[1]);
                case ArrayLiteralNode array:
                    var members = ToCommonType(array.ValueAstNodes.Select(x => Build(x, context)).ToArray());
                    return Expression.NewArrayInit(members[0].Type, members);
                case LocalizeFunctionNode localize:
                    return Expression.Call(context, nameof(IExpressionContext.GetLocalizedString), null,
                        Expression.Constant(localize.LocalizationKey.Key),
                        Expression.NewArrayInit(typeof(object), localize.Values.Select(x => Coerce(Build(x, context), typeof(object)))));
                case FunctionNode function:
                    return CallHelper(function.FunctionName, context, function.Arguments.ToArray());
                default:
                    throw new IxrorioException("The expression element {0} can not be evaluated.", node.GetType().Name);
            }
        }

        /// <summary>
        /// Conditions are tested in order; with no ELSE the result is null.
        /// </summary>
        private Expression BuildICase(ICaseFunctionNode node, ParameterExpression context)
        {
            var conditions = node.CaseConditionNodes.ToArray();
            var results = ToCommonType(conditions.Select(x => Build(x.ResultNode, context)).Concat(new[] { Build(node.ElseResultNode, context) }).ToArray());
            var expression = results.Last();
            for (var i = conditions.Length - 1; i >= 0; i--)
            {
                expression = Expression.Condition(IsTrue(Build(conditions[i].ConditionNode, context), "ICASE"), results[i], expression);
            }
            return expression;
        }

        private Expression CallHelper(string name, ParameterExpression context, params AstNode[] arguments)
        {
            var built = arguments.Select(x => Build(x, context)).ToArray();
            // Nullable arguments are matched by their underlying type; the helpers take nullables.
            var method = CSharpExpressionHelperMethodResolver.GetMethod(name,
                built.Select(x => x == NullLiteral ? null : x.Type.GetTypeOrUnderlyingNullableType()).ToArray());
            var parameters = method.GetParameters();
            return Expression.Call(method, built.Select((x, i) => Coerce(x, parameters[i].ParameterType)));
        }

        private static Expression IsTrue(Expression condition, string functionName)
        {
            if (condition != NullLiteral && condition.Type.GetTypeOrUnderlyingNullableType() != typeof(bool))
            {
                throw new IxrorioException("The condition of {0} must be a boolean expression, not {1}.", functionName, condition.Type.Name);
            }
            return Expression.Equal(Coerce(condition, typeof(bool?)), Expression.Constant(true, typeof(bool?)));
        }

        /// <summary>
        /// Brings the values to one type: the common type of the typed ones, as a nullable when it
        /// is a value type, so that a NULL among them fits.
        /// </summary>
        private static Expression[] ToCommonType(params Expression[] values)
        {
            var types = values.Where(x => x != NullLiteral).Select(x => x.Type.GetTypeOrUnderlyingNullableType()).ToArray();
            var commonType = types.Length == 0 ? typeof(object) : CSharpExpressionHelperMethodResolver.GetCommonType(types);
            if (commonType.IsValueType)
            {
                commonType = typeof(Nullable<>).MakeGenericType(commonType);
            }
            return values.Select(x => Coerce(x, commonType)).ToArray();
        }

        private static Expression Coerce(Expression value, Type type)
        {
            if (value == NullLiteral) return Expression.Constant(null, type);
            return value.Type == type ? value : Expression.Convert(value, type);
        }

        /// <summary>
        /// A value read from the context is turned into the resolved type, a value type as its
        /// nullable so that a missing value stays null; with no type known it stays an object.
        /// </summary>
        private static Expression ReadValue(Expression value, Type type)
        {
            if (type == null || type == typeof(object)) return value;
            if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
            {
                type = typeof(Nullable<>).MakeGenericType(type);
            }
            return Expression.Call(_convertValueMethod.MakeGenericMethod(type), value);
        }

        private static T ConvertValue<T>(object value)
        {
            if (value == null || value is T) return (T)value;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type == typeof(Guid) ? Guid.Parse(value.ToString()) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
