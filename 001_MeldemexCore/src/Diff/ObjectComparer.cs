/*
 * Compares two objects by pairing their public instance properties by name, or their enumerable
 * items by index, and yields one result per path plus an overall equivalence flag. Init builds the
 * pairs from the shape of each side, and Evaluate reads and compares one pair. In deep mode,
 * Evaluate calls back into Compare for nested references and prefixes the nested paths. Property
 * getters come from the injected reflector and are cached per type in a static dictionary shared
 * by all instances.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.Diff
{
    /// <summary>
    /// Compares two objects property by property, matching properties by name so the two sides may
    /// be of different types. With deep set, nested objects and enumerables are compared
    /// recursively, and each nested result's path is prefixed with its parent's path; without it
    /// they are compared with Equals.
    /// </summary>
    public class ObjectComparer : IObjectComparer
    {
        /// <summary>
        /// Builds the getter delegates that Lookup caches; because the cache is static, the getters
        /// from whichever reflector fills an entry first serve every instance.
        /// </summary>
        private readonly IFastTypeReflector ftr;
        public ObjectComparer(IFastTypeReflector ftr)
        {
            this.ftr = ftr;
        }

        /// <summary>
        /// Thread-safe cache of getters per runtime type; entries are never removed.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, TypeComparerInfo> lookup = new ConcurrentDictionary<Type, TypeComparerInfo>();
        
        /// <summary>
        /// A filter returning true for a property on either side excludes that pair. Example:
        /// comparing 5 with 6 produces one pair with path "", which makes the result not equivalent
        /// but is removed from the list, so the result holds no property comparisons.
        /// </summary>
        public ObjectComparerResult Compare(object left, object right, bool deep = false, Func<PropertyInfo, bool> filter = null)
        {
            // Reference equality, including both being null, short-circuits with no property
            // results.
            if (left == right)
            {
                return new ObjectComparerResult(left, right, new PropertyComparerResult[]{}, true, deep);
            }

            PropertyComparerInfo[] info = Init(left, right);
            List<PropertyComparerResult> results = new List<PropertyComparerResult>(info.Length);
            foreach (PropertyComparerInfo pi in info)
            {
                if (filter != null)
                {
                    // Root and index pairs carry no PropertyInfo, so the filter never excludes
                    // them.
                    if ((pi.LeftPropertyInfo != null && filter(pi.LeftPropertyInfo)) || (pi.RightPropertyInfo != null && filter(pi.RightPropertyInfo)))
                    {
                        continue;
                    }
                }

                PropertyComparerResult[] result = Evaluate(pi, left, right, deep, filter);
                results.AddRange(result);
            }

            // Equivalence is computed before the root-only entry is cleared, so clearing it never
            // changes the verdict; with no pairs at all, All returns true.
            bool equivalent = results.All(x => x.AreEquivalent);
            if (results.Count == 1 && results[0].Path == "")
            {
                results.Clear();
            }

            return new ObjectComparerResult(left, right, results.ToArray(), equivalent, deep);
        }

        private PropertyComparerResult[] Evaluate(PropertyComparerInfo pcInfo, object left, object right, bool deep, Func<PropertyInfo, bool> filter)
        {
            // Pairs for enumerable items carry values instead of getters, and a side that lacks
            // the property or item yields null. Example: a property present only on the left is
            // compared with null and is equivalent only if its own value is null.
            Func<object, object> leftProvider = pcInfo.LeftFunc ?? (x => pcInfo.LeftValue);
            Func<object, object> rightProvider = pcInfo.RightFunc ?? ((x) => pcInfo.RightValue);
            object leftValue = leftProvider(left);
            object rightValue = rightProvider(right);

            bool equivalent = false;
            ObjectComparerResult recursive = null;

            if (leftValue == null && rightValue == null)
            {
                equivalent = true;
            }
            else if (leftValue != null && rightValue != null)
            {
                // The same reference is equivalent without further checks.
                if (leftValue == rightValue)
                {
                    equivalent = true;
                }
                else
                {
                    Type leftType = leftValue.GetType();
                    Type rightType = rightValue.GetType();
                    // Two value types use Equals, so values of different types, such as an int 1
                    // and a long 1, are not equivalent.
                    if (leftType.IsValueType && rightType.IsValueType)
                    {
                        equivalent = leftValue.Equals(rightValue);
                    }
                    else if (leftValue is string && rightValue is string)
                    {
                        string leftString = (string)leftValue;
                        string rightString = (string)rightValue;
                        equivalent = leftString.Equals(rightString, StringComparison.InvariantCulture);
                    }
                    else if (!deep || leftType.IsValueType || rightType.IsValueType || leftValue is string || rightValue is string)
                    {
                        // A scalar or string on only one side, or any pair in a shallow
                        // comparison, is compared directly.
                        equivalent = leftValue.Equals(rightValue);
                    }
                    else
                    {
                        // Any other pair of non-null reference values recurses when deep is set.
                        recursive = Compare(leftValue, rightValue, deep, filter);
                        // Child paths are rewritten in place so they appear under the parent's
                        // path. Example: parent Address with child City becomes Address.City, and
                        // child [0] under Items becomes Items[0].
                        foreach (PropertyComparerResult result in recursive.PropertyComparisons)
                        {
                            string accessor = result.Path.StartsWith("[") ? "" : ".";
                            string path = pcInfo.Path + accessor + result.Path;
                            result.SetPath(path);
                        }
                        equivalent = recursive.AreEquivalent;
                    }
                }
            }

            
            // The parent entry for this path is placed ahead of its nested entries, so results
            // read from each property down to its children.
            PropertyComparerResult parent = new PropertyComparerResult(left, right, pcInfo.Path, pcInfo.LeftPropertyInfo, pcInfo.RightPropertyInfo, leftValue, rightValue, equivalent);
            if (recursive == null)
            {
                return new[] { parent };
            }
            else
            {
                List<PropertyComparerResult> list = recursive.PropertyComparisons.ToList();
                list.Insert(0, parent);
                return list.ToArray();
            }
        }

        private TypeComparerInfo Lookup(Type type)
        {
            // GetOrAdd may run the factory more than once under concurrency, but only one result
            // is stored for the type.
            return lookup.GetOrAdd(type, x =>
            {
                TypeComparerInfo info = new TypeComparerInfo { Type = type };
                PropertyInfo[] pis = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToArray();
                IFtrDelegateInfo[] dls = new IFtrDelegateInfo[pis.Length];
                for (int i = 0; i < pis.Length; i++)
                {
                    // One getter delegate is built for each public instance property. Indexed
                    // properties are left out, as they have no value without an index.
                    dls[i] = ftr.GetPropertyGetterDelegate(pis[i], typeof(Func<object, object>));
                }

                info.Delegates = dls;
                return info;
            });
        }

        /// <summary>
        /// Builds one pair per path from the left side, then merges the right side into it, so a
        /// path found on only one side still gets a pair whose other side is empty.
        /// </summary>
        private PropertyComparerInfo[] Init(object left, object right)
        {
            PropertyComparerInfo info;
            Dictionary<string, PropertyComparerInfo> paths = new Dictionary<string, PropertyComparerInfo>();

            Type leftType = left == null ? null : left.GetType();
            // A null, value-type or string left side is compared as a whole under the empty path
            // instead of by its properties.
            if (left == null || leftType.IsValueType || left is string)
            {
                info = new PropertyComparerInfo {Path = "", LeftFunc = x => left, RightFunc = x => right};
                paths.Add(info.Path, info);
            }
            else if (left is IEnumerable)
            {
                IEnumerable enumerable = (IEnumerable) left;
                int index = 0;
                // Items are numbered in enumeration order. Example: left [a, b] and right [x] give
                // the pairs [0] (a, x) and [1] (b, null).
                foreach (object o in enumerable)
                {
                    string indexer = "[" + index + "]";
                    info = new PropertyComparerInfo {Path = indexer, LeftValue = o};
                    paths.Add(info.Path, info);
                    index++;
                }
                
            }
            else
            {
                TypeComparerInfo typeInfo = Lookup(leftType);
                foreach (IFtrDelegateInfo delegates in typeInfo.Delegates)
                {
                    // The path is the member name from the reflector's delegate key, so the left
                    // and right sides are matched by that name alone, whatever the property types.
                    info = new PropertyComparerInfo { Path = delegates.Key.MemberName, LeftFunc = (Func<object, object>) delegates.CompiledExpression, LeftPropertyInfo = (PropertyInfo) delegates.Key.ResolvedMemberInfo };
                    paths.Add(info.Path, info);
                }
            }

            Type rightType = right == null ? null : right.GetType();
            if (right == null || rightType.IsValueType || right is string)
            {
                // A root pair made by the left side already captures both objects in its lambdas,
                // so nothing more is needed.
                if (!paths.TryGetValue("", out info))
                {
                    info = new PropertyComparerInfo { Path = "", LeftFunc = x => left, RightFunc = x => right };
                    paths.Add(info.Path, info);
                }
            }
            else if (right is IEnumerable)
            {
                IEnumerable enumerable = (IEnumerable)right;
                int index = 0;
                foreach (object o in enumerable)
                {
                    string indexer = "[" + index + "]";
                    // A right-side item with no left counterpart gets a pair whose left value
                    // stays null.
                    if (!paths.TryGetValue(indexer, out info))
                    {
                        info = new PropertyComparerInfo {Path = indexer};
                        paths.Add(info.Path, info);
                    }

                    info.RightValue = o;
                    index++;
                }
            }
            else
            {
                TypeComparerInfo typeInfo = Lookup(right.GetType());
                foreach (IFtrDelegateInfo delegates in typeInfo.Delegates)
                {
                    if (!paths.TryGetValue(delegates.Key.MemberName, out info))
                    {
                        info = new PropertyComparerInfo {Path = delegates.Key.MemberName};
                        paths.Add(info.Path, info);
                    }

                    // Right getters are built for the right object's own type, so like-named
                    // properties of unrelated types pair up.
                    info.RightFunc = (Func<object, object>) delegates.CompiledExpression;
                    info.RightPropertyInfo = (PropertyInfo) delegates.Key.ResolvedMemberInfo;
                }
            }

            return paths.Values.ToArray();
        }

        #region Types Returned

        /// <summary>
        /// Cached per runtime type by Lookup, with one getter for each non-indexed public instance
        /// property.
        /// </summary>
        private class TypeComparerInfo
        {
            /// <summary>
            /// the type of the object being compared
            /// </summary>
            public Type Type { get; set; }
            /// <summary>
            /// List of property getting delegates
            /// </summary>
            public IFtrDelegateInfo[] Delegates { get; set; }
        }

        /// <summary>
        /// One left/right pairing for a path: each side has either a getter (for root and property
        /// pairs) or a stored value (for enumerable items), and a missing side stays null.
        /// </summary>
        private class PropertyComparerInfo
        {
            /// <summary>
            /// the fully qualified indexer of the resulting left/right PropertyInfo objects
            /// </summary>
            public string Path { get; set; }
            /// <summary>
            /// A delegate used to resolve the value from an instance of the object being compared
            /// </summary>
            public Func<object, object> LeftFunc { get; set; }
            /// <summary>
            /// The value used when no delegate is available (e.g. an enumerated item)
            /// </summary>
            public object LeftValue { get; set; }
            /// <summary>
            /// The member info for the left type
            /// </summary>
            public PropertyInfo LeftPropertyInfo { get; set; }
            /// <summary>
            /// A delegate used to resolve the value from an instance of the object being compared
            /// </summary>
            public Func<object, object> RightFunc { get; set; }
            /// <summary>
            /// The value used when no delegate is available (e.g. an enumerated item)
            /// </summary>
            public object RightValue { get; set; }
            /// <summary>
            /// The member info for the right type
            /// </summary>
            public PropertyInfo RightPropertyInfo { get; set; }
        }

        #endregion
    }

    /// <summary>
    /// Typed front end that only forwards to the untyped Compare.
    /// </summary>
    public class ObjectComparer<T> : ObjectComparer, IObjectComparer<T>
    {
        public ObjectComparer(IFastTypeReflector ftr) : base(ftr)
        {
        }

        /// <inheritdoc />
        public ObjectComparerResult Compare(T left, T right, bool deep = false, Func<PropertyInfo, bool> filter = null)
        {
            // Value-type arguments are boxed on the way in, so the left == right shortcut never
            // applies to them.
            return base.Compare(left, right, deep, filter);
        }
    }

    /// <summary>
    /// Forwards two differently typed arguments, which are matched by property name as in the base
    /// class.
    /// </summary>
    public class ObjectComparer<T1, T2> : ObjectComparer, IObjectComparer<T1, T2>
    {
        public ObjectComparer(IFastTypeReflector ftr) : base(ftr)
        {
        }

        /// <inheritdoc />
        public ObjectComparerResult Compare(T1 left, T2 right, bool deep = false, Func<PropertyInfo, bool> filter = null)
        {
            return base.Compare(left, right, deep, filter);
        }
    }
}
