/*
 * Castle DynamicProxy interceptors that raise property-changed notifications after a property
 * setter runs on a proxy. Each lets the call proceed first. It treats the method as a setter only
 * when it has a special name starting with "set_", strips that prefix to get the property name,
 * and skips properties marked DoNotNotifyChangesAttribute. The first class repeats this reflection
 * on every call, while the caching class keeps a static per-type table, shared by all its
 * instances, where each method's verdict is stored on first use. The proxy must implement
 * IAutoNotifyPropertyChanged, since notifications are raised through it.
 */
using System;
using System.Reflection;
using Castle.Core.Internal;
using Castle.DynamicProxy;

namespace Meldemex.Core.ProxyGeneration
{
    [Serializable]
    public class AutoNotifyPropertyChangedInterceptor : IAutoNotifyPropertyChangedInterceptor
    {
        #region Fields

        private const string SET_PREFIX = "set_";

        #endregion Fields

        #region Methods

        public void Intercept(IInvocation invocation)
        {
            MethodInfo methodInfo = invocation.Method;
            // Proceed runs first so listeners read the new value; if the setter throws, no
            // notification is raised.
            invocation.Proceed();

            if (ShouldSuppressNotifyChanged(methodInfo))
            {
                return;
            }

            var notifyPropertyChanged = (IAutoNotifyPropertyChanged)invocation.Proxy;
            // Example: "set_Name" minus the four-character prefix gives "Name". The notification
            // fires on every setter call, whether or not the value changed.
            notifyPropertyChanged.TriggerPropertyChanged(methodInfo.Name.Substring(SET_PREFIX.Length));
        }

        private static bool ShouldSuppressNotifyChanged(MethodInfo methodInfo)
        {
            // The special-name check keeps a plain method named like set_Something from counting
            // as a setter. Getters and other methods return true here.
            if (!methodInfo.IsSpecialName || !methodInfo.Name.StartsWith(SET_PREFIX)) { return true; }

            if (IsDecoratedWithDoNotNotifyChangesAttribute(methodInfo)) { return true; }

            return false;
        }

        private static bool IsDecoratedWithDoNotNotifyChangesAttribute(MethodInfo methodInfo)
        {
            PropertyInfo propInfo = GetPropertyInfoForSetterMethod(methodInfo);

            return propInfo != null && propInfo.GetAttribute<DoNotNotifyChangesAttribute>() != null;
        }

        private static PropertyInfo GetPropertyInfoForSetterMethod(MethodInfo methodInfo)
        {
            string propertyName = methodInfo.Name.Substring(SET_PREFIX.Length);
            // GetProperty looks up a public property by name on the declaring type. When none
            // matches, it returns null, and the setter still notifies.
            PropertyInfo propInfo = methodInfo.DeclaringType.GetProperty(propertyName);
            return propInfo;
        }
        #endregion Methods
    }

    #region Cached Version

    [Serializable]
    public class AutoNotifyPropertyChangedCachingInterceptor : IAutoNotifyPropertyChangedInterceptor 
    {
        #region Constants
        private const string SET_PREFIX = "set_";
        #endregion Constants

        #region Fields 

        /// <summary>
        /// Points at the shared per-type entry in cache, so all interceptors for one model type
        /// fill and read the same method table.
        /// </summary>
        private AutoNotifyTypeInfo autoNotifyInfo;
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, AutoNotifyTypeInfo> cache = new System.Collections.Concurrent.ConcurrentDictionary<Type, AutoNotifyTypeInfo>(); 

        #endregion Fields

        #region Constructors 

        public AutoNotifyPropertyChangedCachingInterceptor(Type modelType)
        {
            TryInitCache(modelType);
        }
        #endregion Constructors

        #region Methods 

        public void Intercept(IInvocation invocation)
        {
            invocation.Proceed();

            //invocation.Method
            //returns the actual implementation method invoked on the target.
            //in the case of properties it returns the setter or getter method
            //back to this class.

            //for getters we do not care, just intercept methods we are interested in
            //and then we look them up in a dictionary (lookup table) for a cached result
            MethodInfo method = invocation.Method;
            AutoNotifyPropertyInfo autoNotifyPropertyInfo;
            // After a method's first call, its verdict comes from the table without reflection,
            // including the "not applicable" verdict stored for getters.
            if (!autoNotifyInfo.PropertyLookup.TryGetValue(method, out autoNotifyPropertyInfo))
            {
                autoNotifyPropertyInfo = EvaluateProperty(method);
            }

            if (!autoNotifyPropertyInfo.Applicable) { return; }
            
            //we want to trigger the property changed which we know is implemented on the proxy
            var notifyPropertyChanged = (IAutoNotifyPropertyChanged)invocation.Proxy;
            notifyPropertyChanged.TriggerPropertyChanged(autoNotifyPropertyInfo.PropertyName);
        }

        private void TryInitCache(Type modelType)
        {
            AutoNotifyTypeInfo typeInfo;
            if (!cache.TryGetValue(modelType, out typeInfo))
            {
                // GetOrAdd settles a race between two constructors for the same type: both use
                // whichever entry was stored first.
                typeInfo = cache.GetOrAdd(modelType, new AutoNotifyTypeInfo
                {
                    ModelType = modelType,
                    PropertyLookup = new System.Collections.Concurrent.ConcurrentDictionary<MemberInfo, AutoNotifyPropertyInfo>()
                });
            }

            //it should be impossible to get here without a valid type info
            autoNotifyInfo = typeInfo;
        }

        /// <summary>
        /// Builds a method's verdict and stores it. If another thread stored one first, GetOrAdd
        /// returns that verdict, which was computed from the same method and so agrees.
        /// </summary>
        private AutoNotifyPropertyInfo EvaluateProperty(MethodInfo method)
        {
            AutoNotifyPropertyInfo autoNotifyPropertyInfo = new AutoNotifyPropertyInfo
            {
                MemberInfo = method,
                //must be special in case they really created a method called set_Whatever()
                //must start with the prefix "set_" otherwise it is not a setter
                Applicable = method.IsSpecialName && method.Name.StartsWith(SET_PREFIX)
            };
      
            if (autoNotifyPropertyInfo.Applicable) 
            {
                autoNotifyPropertyInfo.PropertyName = autoNotifyPropertyInfo.MemberInfo.Name.Substring(SET_PREFIX.Length);
                // When no public property matches, PropertyInfo stays null,
                // CheckDoNotNotifyAttribute returns early, and Applicable stays true.
                autoNotifyPropertyInfo.PropertyInfo = method.DeclaringType.GetProperty(autoNotifyPropertyInfo.PropertyName);

                CheckDoNotNotifyAttribute(autoNotifyPropertyInfo);
            }
            autoNotifyPropertyInfo = autoNotifyInfo.PropertyLookup.GetOrAdd(method, autoNotifyPropertyInfo);

            return autoNotifyPropertyInfo;
        }

        private void CheckDoNotNotifyAttribute(AutoNotifyPropertyInfo anPropInfo)
        {
            if (anPropInfo.PropertyInfo == null) { return; }

            var doNotNotifyAttr = anPropInfo.PropertyInfo.GetAttribute<DoNotNotifyChangesAttribute>();
            // A property carrying DoNotNotifyChangesAttribute is cached as not applicable, so its
            // setter never notifies.
            anPropInfo.Applicable = doNotNotifyAttr == null;
        }
        #endregion Methods
    }

    /// <summary>
    /// Per-type cache entry, keyed by ModelType; PropertyLookup maps each intercepted method to its
    /// verdict.
    /// </summary>
    public class AutoNotifyTypeInfo
    {
        #region Properties

        public Type ModelType { get; set; }

        public System.Collections.Concurrent.ConcurrentDictionary<MemberInfo, AutoNotifyPropertyInfo> PropertyLookup { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// MemberInfo is the intercepted method. PropertyName and PropertyInfo are set only for
    /// setters, and Applicable decides whether Intercept notifies.
    /// </summary>
    public class AutoNotifyPropertyInfo
    {
        #region Properties

        public MemberInfo MemberInfo { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        public string PropertyName { get; set; }

        public bool Applicable { get; set; }

        #endregion Properties
    }

    #endregion Cached Version
}
