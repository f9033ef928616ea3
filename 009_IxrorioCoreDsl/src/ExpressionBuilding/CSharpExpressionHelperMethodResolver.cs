/*
 * Picks which public method of CSharpExpressionHelper to call for a named operator and its
 * argument types, and works out one common type for a set of types. The helper's methods are
 * reflected once into a static table keyed by lowercased name. GetMethod replaces enum types with
 * their underlying types and scores each overload as exact, convertible or incompatible. It
 * returns the first exact match, or else the first convertible one. GetCommonType uses numeric
 * widening when every type is a value type, and otherwise searches base classes and then
 * interfaces.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

	public static class CSharpExpressionHelperMethodResolver
    {
        #region Enums

        /// <summary>
        /// Ranks how well an overload fits. An Exact result ends the search at once, and a
        /// Convertible one is only kept as a fallback.
        /// </summary>
        private enum MatchType
        {
            Incompatible = 0,

            Exact,

            Convertible
        }

        #endregion Enums

        #region Cached types and table

        /// <summary>
        /// Caches the parameter types next to each method, so a lookup never calls GetParameters
        /// again.
        /// </summary>
        private class CachedMethodInfo
        {
            public MethodInfo Method;

            public Type[] ParameterTypes;
        }
        #endregion



        /// <summary>
        /// Overloads that share a name form one group. The key is lowercased, and GetMethod
        /// lowercases its input too, so a name such as "Add" or "ADD" finds the same group.
        /// </summary>
        private static readonly IDictionary<string, CachedMethodInfo[]> _helperMethodTable 
            = typeof(CSharpExpressionHelper).GetMethods()
                                            .Select(x => new CachedMethodInfo
                                            {
                                                Method = x,
                                                ParameterTypes = x.GetParameters()
                                                                  .Select(p => p.ParameterType)
                                                                  .ToArray()
                                            })
                                            .GroupBy(x => x.Method.Name)
                                            .ToDictionary(x => x.Key.ToLower(), x => x.ToArray());

        /// <summary>
        /// Lists the implicit numeric widenings from each source type to its targets. A type that
        /// is not a key, such as double, uint or char, gets no conversions from this table.
        /// </summary>
        private static readonly IDictionary<Type, HashSet<Type>> _implicitConversions = new Dictionary<Type, HashSet<Type>>
        {
            { typeof(sbyte),    new HashSet<Type> { typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal) }},
            { typeof(byte),     new HashSet<Type> { typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal) }},
            { typeof(short),    new HashSet<Type> { typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal) }},
            { typeof(int),      new HashSet<Type> { typeof(long), typeof(float), typeof(double), typeof(decimal) }},
            { typeof(long),     new HashSet<Type> { typeof(float), typeof(double), typeof(decimal) }},
            { typeof(float),    new HashSet<Type> { typeof(double) }},
        };

        #region Public methods

        /// <summary>
        /// Example: for ("Add", int, long), an overload (int, long) returns at once. Without it, an
        /// overload (long, long) counts as Convertible through the int-to-long entry and is
        /// returned if it is the first such overload.
        /// </summary>
        public static MethodInfo GetMethod(string name, params Type[] argumentTypes)
        {
            name = name.ToLower();
            CachedMethodInfo[] overloads;

            if (!_helperMethodTable.TryGetValue(name, out overloads))
            {
                throw new IxrorioException("The method " + name + " has not been implemented.");
            }

            // Enums are normalized after the name lookup, so an enum argument matches parameters
            // of its underlying type, for example int.
            argumentTypes = NormalizeArgumentTypes(argumentTypes);

            var allowedMatches = new List<CachedMethodInfo>();
            foreach (var overload in overloads)
            {
                switch (IsCompatibleSignature(overload, argumentTypes))
                {
                    case MatchType.Exact:
                        // The first exact overload wins, and later overloads are never examined.
                        return overload.Method;

                    case MatchType.Convertible:
                        allowedMatches.Add(overload);
                        break;

                    default:
                        break;
                }
            }

            if (allowedMatches.Count > 0)
            {
                // No ranking is done among convertible candidates, so table order decides.
                return allowedMatches.First().Method;
            }

            // A null argument shows as NULL in this message.
            var argumentTypesDisplay = string.Join(", ", argumentTypes.Select(GetTypeDisplayName));
            throw new IxrorioException("You may not use the '{0}' operator in combination with {1} values.", name.ToUpperInvariant(), argumentTypesDisplay);
        }

        /// <summary>
        /// Example: [string, string] gives string through the base-type path. A mix of value and
        /// reference types also takes the base-type path.
        /// </summary>
        public static Type GetCommonType(Type[] types)
        {
            if (types.Length == 0)
            {
                throw new ArgumentOutOfRangeException("types");
            }

            if (types.All(x => x.IsValueType))
            {
                return FindImplicitlyConvertibleCommonType(types);
            }

            var commonType = FindCommonBaseType(types);
            // Object here means no shared base class other than object, so a shared interface is
            // tried before falling back to object.
            if (commonType == typeof(object))
            {
                commonType = FindCommonInterface(types) ?? typeof(object);
            }

            return commonType;
        }

        public static Type FindCommonBaseType(Type[] types)
        {
            if (types.Length == 0)
            {
                throw new ArgumentOutOfRangeException("types");
            }

            types = NormalizeArgumentTypes(types);

            var distinctTypes = types.Distinct();
            var firstType = distinctTypes.First();

            if (distinctTypes.Count() == 1)
            {
                return firstType;
            }

            var theRest = distinctTypes.Skip(1);
            if (theRest.All(x => firstType.IsAssignableFrom(x)))
            {
                return firstType;
            }

            // A common base must be an ancestor of the first type, so climbing only that type's
            // chain is enough. Example: [ArgumentException, Exception] climbs past SystemException
            // and returns Exception.
            return FindCommonBaseType(firstType, theRest);
        }

        /// <summary>
        /// Returns the first interface of the first type that every other type can be assigned to,
        /// or null if there is none.
        /// </summary>
        public static Type FindCommonInterface(Type[] types)
        {
            if (types.Length == 0)
            {
                throw new ArgumentOutOfRangeException("types");
            }

            types = NormalizeArgumentTypes(types);

            var distinctTypes = types.Distinct();
            var firstType = distinctTypes.First();

            if (distinctTypes.Count() == 1)
            {
                // With one distinct type, its first reported interface is returned, or null if it
                // implements none.
                return firstType.GetInterfaces().FirstOrDefault();
            }

            var theRest = distinctTypes.Skip(1);
            // check each interface for commonality
            var interfaces = firstType.GetInterfaces();
            foreach (var interfaceType in interfaces)
            {
                // we shouldn't have to recurse here since C# only allows a class to implement an interface once
                // and it seems like .GetInterfaces() returns any interfaces implemented by base types
                // so there is probably no need to recurse
                if (theRest.All(x => interfaceType.IsAssignableFrom(x)))
                {
                    return interfaceType;
                }

                var commonInterfaceType = FindCommonBaseType(interfaceType, theRest);
                if (commonInterfaceType != null && commonInterfaceType != typeof(object))
                {
                    return commonInterfaceType;
                }
            }

            // A null result lets GetCommonType fall back to object.
            return null;
        }

        /// <summary>
        /// Example: [int, double] gives {int, long, float, double, decimal} ∩ {double} = {double},
        /// so the result is double. For [int, bool] the intersection is empty, so the result is
        /// object.
        /// </summary>
        public static Type FindImplicitlyConvertibleCommonType(Type[] types)
        {
            if (types.Length == 0)
            {
                throw new ArgumentOutOfRangeException("types");
            }

            types = NormalizeArgumentTypes(types);

            var uniqueTypes = types.Distinct().ToArray();
            if (uniqueTypes.Length == 1)
            {
                return uniqueTypes.First();
            }

            // For each type A, build a set consisting of type A and all types that type A is implicitly convertible to.
            var allImplicitConversions = uniqueTypes.Select(x =>
            {
                // The type itself is added so that an already wider member, such as double, can be
                // the result.
                var set = new HashSet<Type> { x };
                HashSet<Type> implicitTargets;
                if (_implicitConversions.TryGetValue(x, out implicitTargets))
                {
                    set.UnionWith(implicitTargets);
                }

                return set;
            });

            // Then intersect all those sets together.
            var matches = allImplicitConversions.First();
            foreach (var conversion in allImplicitConversions.Skip(1))
            {
                matches.IntersectWith(conversion);
            }

            // Finally, return the first common type found.
            // This is better than just returning the first type, as it implements the "unification" semantics
            // described in https://msdn.microsoft.com/en-us/library/8de1ky64.aspx
            // although I think using a HashSet negates the ordering-dependence of that semantics.
            return matches.FirstOrDefault() ?? typeof(object);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Walks up the BaseType chain of the given type and stops at the first ancestor that every
        /// other type can be assigned to. It returns object when the chain reaches object without a
        /// match. It returns null when the type has no base type, as with an interface.
        /// </summary>
        private static Type FindCommonBaseType(Type type, IEnumerable<Type> theRest)
        {
            if (theRest.All(x => type.IsAssignableFrom(x)))
            {
                return type;
            }

            var baseType = type.BaseType;
            while (baseType != null && baseType != typeof(object))
            {
                if (theRest.All(x => baseType.IsAssignableFrom(x)))
                {
                    break;
                }

                baseType = baseType.BaseType;
            }

            return baseType;
        }

        /// <summary>
        /// Arrays are named from their element type, and a null type is shown as NULL.
        /// </summary>
        private static string GetTypeDisplayName(Type type)
        {
            if (type == null)
            {
                return "NULL";
            }

            if (!type.IsArray)
            {
                return type.Name;
            }
            else
            {
                return GetArrayDisplayName(type);
            }
        }

        private static string GetArrayDisplayName(Type arrayType)
        {
            var memberType = GetArrayMemberType(arrayType);
            // Interpolating a Type uses its ToString, so int?[] shows as "System.Int32[]".
            return $"{memberType}[]";
        }

        private static Type GetArrayMemberType(Type arrayType)
        {
            var elementType = arrayType.GetElementType();
            // Any generic value-type element is unwrapped to its first type argument.
            if (!elementType.IsValueType || !elementType.IsGenericType)
            {
                return elementType;
            }

            // This is a nullable
            return elementType.GenericTypeArguments.First();
        }

        /// <summary>
        /// The arity must match. A position keeps the match exact when the types are equal, when a
        /// null argument meets a class parameter, or when a Nullable parameter meets null or its
        /// own underlying type. Example: (int, null) against (long?, string) is Convertible, since
        /// int widens to long and null fits string.
        /// </summary>
        private static MatchType IsCompatibleSignature(CachedMethodInfo methodInfo, Type[] argumentTypes)
        {
            if (argumentTypes.Length != methodInfo.ParameterTypes.Length)
            {
                return MatchType.Incompatible;
            }

            var exactMatch = true;
            for (var i = 0; i < argumentTypes.Length; i++)
            {
                var arg = argumentTypes[i];

                var param = methodInfo.ParameterTypes[i];

                if (argumentTypes[i] == param)
                {
                    continue; // Exact match
                }

                // OR
                // if the parameter type is a reference type, and the provided argument is null, then it's also a match
                if (param.IsClass && arg == null)
                {
                    continue;
                }

                // OR
                if (param.IsGenericType)
                {
                    // Don't accept generic interface/class params with multiple type args (yet)
                    if (param.GenericTypeArguments.Length > 1)
                    {
                        // One parameter with several type arguments rejects the whole overload.
                        return MatchType.Incompatible;
                    }

                    // OR
                    // check for nullable matches
                    var isNullable = param.IsValueType && param.GetGenericTypeDefinition() == typeof(Nullable<>);

                    // The parameter is replaced by its type argument for every single-argument
                    // generic, not only Nullable. So the checks below compare against that type
                    // argument.
                    param = param.GenericTypeArguments.First();
                    if (isNullable && (arg == null || param == arg))
                    {
                        continue;
                    }
                }

                // From here on, a position can only make the overload Convertible.
                exactMatch = false;
                if (param.IsAssignableFrom(argumentTypes[i]))
                {
                    continue;
                }

                // We check for implicit conversions after the type checks since explicit conversions are not stored here
                // This check assumes no implicit conversions straddle the void between reference types and value types
                // e.g. there is no implicit conversion from e.g. int to object
                HashSet<Type> types;
                // Null arguments are excluded here because Dictionary.TryGetValue throws on a null
                // key.
                if (arg != null && _implicitConversions.TryGetValue(arg, out types) && types.Contains(param))
                {
                    continue;
                }

                return MatchType.Incompatible;
            }

            if (!exactMatch)
            {
                return MatchType.Convertible;
            }

            return MatchType.Exact;
        }

        /// <summary>
        /// Returns a new array in which enums become their underlying type. Null entries and other
        /// types pass through unchanged.
        /// </summary>
        private static Type[] NormalizeArgumentTypes(Type[] argumentTypes)
        {
            return argumentTypes.Select(x => (x != null) && x.IsEnum
                ? Enum.GetUnderlyingType(x)
                : x
            ).ToArray();
        }
        #endregion Private methods
    }
}
