/*
 * A Castle interceptor that records the original values of a proxied object's trackable properties
 * and reports whether they have changed. Per-type property metadata and compiled getters are built
 * once and shared through a static cache. Each interceptor captures its proxy on the first
 * intercepted call and seeds the tracked state with property defaults. Clean snapshots current
 * values, list counts and nested trackers; dirty checks compare values by Equals, then ask nested
 * trackers and list items, then compare list counts.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.ProxyGeneration
{
    [Serializable]
    [ExcludeFromScan]
    public class TrackDirtyDataDelegateInterceptor : ITrackDirtyDataInterceptor, Castle.DynamicProxy.IInterceptor
    {
        /// <summary>
        /// Per-property metadata shared by all interceptors of one type; Getter is the compiled
        /// delegate taken from GetterDelegateInfo.
        /// </summary>
        [Serializable]
        private class PropInfo
        {
            public PropertyInfo PropertyInfo { get; set; }
            public bool IsIEnumerable { get; set; }
            public IFtrDelegateInfo GetterDelegateInfo { get; set; }
            public Func<object, object> Getter { get; set; }
            public string MemberName { get; set; }
            /// <summary>
            /// Key under which a list's item count is stored next to its value, such as Items_Count
            /// for the property Items.
            /// </summary>
            public string ListCountMemberName { get; set; }
            /// <summary>
            /// Seeds the tracked state before any Clean, so GetDirtyProperties then lists
            /// properties that differ from their type default.
            /// </summary>
            public object DefaultValue { get; set; }
        }

        /// <summary>
        /// One entry per proxied type; PropInfos stays null until it is filled under SyncRoot, and
        /// a non-null value means setup is finished.
        /// </summary>
        [Serializable]
        private class TypeInfo
        {
            public Type Type { get; set; }
            public PropertyInfo[] Properties { get; set; }
            public IList<PropInfo> PropInfos { get; set; }
            public object SyncRoot { get; set; }
        }

        /// <summary>
        /// Static and shared by all instances, so reflection and delegate compilation happen once
        /// per type.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, TypeInfo> cache = new ConcurrentDictionary<Type, TypeInfo>();
        private TypeInfo typeInfo;
        private readonly IFastTypeReflector ftReflector;
        private bool _isTracking;
        /// <summary>
        /// Maps property names and list-count keys to the values captured at the last Clean, or to
        /// defaults and zero counts before it.
        /// </summary>
        private Dictionary<string, object> _trackedState;
        private object _instance;
        private const string ListCountSuffix = "{0}_Count";

        public TrackDirtyDataDelegateInterceptor(IFastTypeReflector ftReflector, Type typeToProxy)
        {
            this.ftReflector = ftReflector;
            // Fills typeInfo before any interception. MixIn is what callers receive; it wraps
            // InternalMixIn, which wraps this interceptor.
            TryInitCache(typeToProxy);
            InternalMixIn = new TrackDirtyData(this);
            MixIn = new WeakTrackDirtyData(InternalMixIn);
        }

        public void Intercept(Castle.DynamicProxy.IInvocation invocation)
        {
            // Clean, GetOriginalValue and GetDirtyProperties need this first interception, since
            // they use _instance and _trackedState set here; later calls just proceed.
            if (_instance == null)
            {
                Initialize(invocation.Proxy);
            }
            invocation.Proceed();
        }

        private ITrackDirtyData InternalMixIn
        {
            get;
            set;
        }

        public ITrackDirtyData MixIn
        {
            get;
            private set;
        }

        public object GetOriginalValue(string property)
        {
            // Returns null for an unknown name, and the property's default before the first Clean.
            _trackedState.TryGetValue(property, out var val);
            return val;
        }

        public bool IsDirty()
        {
            // Before the first Clean, every object counts as dirty whatever its values are.
            if (!_isTracking)
            {
                return true;
            }
            // Every property is evaluated, rather than stopping at the first dirty one.
            var dirtyPropInfos = typeInfo.PropInfos.Where(IsPropertyDirty).ToList();
            return dirtyPropInfos.Count > 0;
        }

        private bool IsPropertyDirty(PropInfo propInfo)
        {
            var currValue = propInfo.Getter.Invoke(_instance);
            _trackedState.TryGetValue(propInfo.MemberName, out var originalValue);
            // Two nulls match; a null on only one side counts as a change.
            if (originalValue == null && currValue == null)
            {
                return false;
            }
            if (originalValue == null || currValue == null)
            {
                return true;
            }

            // For a list, the stored and current values are often the same instance, so this test
            // passes and the checks below decide.
            if (!originalValue.Equals(currValue))
            {
                return true;
            }
            // else do further checking for dirty state
            if (currValue is ITrackDirtyData itdd && itdd.IsDirty())
            {
                return true;
            }
            // Reaching here means the values are equal and any nested tracker is clean; a non-list
            // property stops here.
            if (!propInfo.IsIEnumerable)
            {
                return false;
            }
            // The items are copied to an array and enumerated once, stopping early at a dirty
            // item.
            var currEnumerable = ((IEnumerable)currValue).Cast<object>().ToArray();
            var currCount = 0;
            foreach (var currItem in currEnumerable)
            {
                currCount++;
                if (currItem is ITrackDirtyData itdd2 && itdd2.IsDirty())
                {
                    return true;
                }
            }
            _trackedState.TryGetValue(propInfo.ListCountMemberName, out var originalCount);
            // Example: a list cleaned with 3 items that now holds 4 unchanged items has no dirty
            // item, but 3 differs from 4, so it is dirty.
            if (!originalCount.Equals(currCount))
            {
                return true;
            }
            return false;
        }

        public void Clean()
        {
            // Tracking is switched on, then each property's current value becomes its original.
            _isTracking = true;
            foreach (var propInfo in typeInfo.PropInfos)
            {
                var currValue = propInfo.Getter.Invoke(_instance);
                // The reference itself is stored, so for a list the original and the current value
                // are one object, and changes show up through its items and count.
                _trackedState[propInfo.MemberName] = currValue;
                if (currValue == null)
                {
                    // For a null value, the list count stored earlier stays as it was.
                    continue;
                }
                // A list that itself implements the tracking interface is cleaned as a whole, and
                // its count is refreshed below like any other list.
                if (currValue is ITrackDirtyData itdd)
                {
                    itdd.Clean();
                }
                if (propInfo.IsIEnumerable)
                {
                    // Counts items while cleaning nested trackers; a list of 2 tracked children
                    // stores 2 and resets both.
                    var objArray = ((IEnumerable)currValue).Cast<object>().ToArray();
                    var count = 0;
                    foreach (var obj in objArray)
                    {
                        count++;
                        if (obj is ITrackDirtyData itdd2)
                        {
                            itdd2.Clean();
                        }
                    }
                    _trackedState[propInfo.ListCountMemberName] = count;
                }
            }
        }

        public string GetDirtyProperties()
        {
            // Unlike IsDirty, this ignores the tracking flag; names are separated by line breaks,
            // with a trailing one.
            var dirtyPropInfos = typeInfo.PropInfos.Where(IsPropertyDirty).ToList();
            var sb = new StringBuilder();
            foreach (var propInfo in dirtyPropInfos)
            {
                sb.AppendLine(propInfo.PropertyInfo.Name);
            }
            return sb.ToString();
        }

        private void TryInitCache(Type typeToProxy)
        {
            // TryGetValue avoids building a TypeInfo on a hit; GetOrAdd returns any entry another
            // thread stored first, so all instances share one.
            if (!cache.TryGetValue(typeToProxy, out var typeInfo))
            {
                typeInfo = cache.GetOrAdd(typeToProxy, new TypeInfo
                {
                    Type = typeToProxy,
                    SyncRoot = new object(),
                });
            }
            this.typeInfo = typeInfo;
            // Double-checked: a quick exit without the lock, then a recheck under the per-type
            // lock, so only one thread builds PropInfos.
            if (typeInfo.PropInfos != null)
            {
                return;
            }
            lock (typeInfo.SyncRoot)
            {
                if (typeInfo.PropInfos != null)
                {
                    return;
                }

                // Only public instance properties that SkipProperty keeps are tracked.
                typeInfo.Properties = typeInfo.Type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(x => !SkipProperty(x)).ToArray();

                var propInfos = new List<PropInfo>(typeInfo.Properties.Length);

                foreach (var prop in typeInfo.Properties)
                {
                    // IsIEnumerable excludes string and follows the declared property type, not
                    // the runtime value.
                    var propInfo = new PropInfo
                    {
                        MemberName = prop.Name,
                        PropertyInfo = prop,
                        DefaultValue = prop.PropertyType.GetDefaultValue(),
                        IsIEnumerable = prop.PropertyType != typeof(string) && prop.PropertyType.ImplementsInterfaceTemplate(typeof(IEnumerable<>)),
                        GetterDelegateInfo = ftReflector.GetPropertyGetterDelegate(prop, typeof(Func<object, object>)),
                    };
                    if (propInfo.IsIEnumerable)
                    {
                        propInfo.ListCountMemberName = ListCountSuffix.FormatWith(propInfo.MemberName);
                    }
                    // The getter is stored as a typed delegate, so dirty checks call it without
                    // reflection.
                    propInfo.Getter = (Func<object, object>)propInfo.GetterDelegateInfo.CompiledExpression;
                    propInfos.Add(propInfo);
                }
                // Assigned last, once the list is complete, since a non-null PropInfos tells other
                // threads that setup is done.
                typeInfo.PropInfos = propInfos;
            }
        }

        private static bool SkipProperty(PropertyInfo propertyInfo)
        {
            // Write-only properties and indexers are skipped.
            if (propertyInfo.GetGetMethod() == null || propertyInfo.GetGetMethod().GetParameters().Length != 0)
            {
                return true;
            }
            // DoNotTrackDirtyData wins over TrackDirtyData, which wins over the type-level
            // default. Otherwise a property is tracked only if its declaring type carries
            // TrackDirtyDataByDefault, so an inherited property follows the base class's
            // attribute.
            if (propertyInfo.GetCustomAttributes(typeof(DoNotTrackDirtyDataAttribute), true).Any())
            {
                return true;
            }
            if (propertyInfo.GetCustomAttributes(typeof(TrackDirtyDataAttribute), true).Any())
            {
                return false;
            }
            return propertyInfo.DeclaringType.GetCustomAttributes(typeof(TrackDirtyDataByDefaultAttribute), true).Any() == false;
        }

        private void Initialize(object instance)
        {
            _instance = instance;
            // The capacity is twice the property count to leave room for list-count keys.
            _trackedState = new Dictionary<string, object>(typeInfo.PropInfos.Count * 2);
            foreach (var propInfo in this.typeInfo.PropInfos)
            {
                // Default values and zero counts form the baseline that holds until the first
                // Clean.
                _trackedState[propInfo.MemberName] = propInfo.DefaultValue;
                if (propInfo.IsIEnumerable)
                {
                    _trackedState[propInfo.ListCountMemberName] = 0;
                }
            }
        }
    }
}
