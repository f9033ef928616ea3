/*
 * Implements IDataErrorInfo by running validation rules, registered per property name, against the
 * property's current value on a model instance. Rules live in this instance's own table, while
 * property getters sit in a static per-type cache shared by every instance for the same model
 * type. The model is fetched through the instance delegate at validation time, so each check reads
 * a fresh value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using Meldemex.Core.Reflection;
using Castle.Core;

namespace Meldemex.Core.ProxyGeneration
{      
    [Serializable]
    public class DelegateDataErrorInfo : IRegisterDataErrorInfo
    {
        /// <summary>
        /// Per-instance map from property name to its rules; its keys decide which properties Error
        /// checks.
        /// </summary>
        private readonly ConcurrentDictionary<string, DataErrorInfoPropertyValidations> registeredValidations = new ConcurrentDictionary<string, DataErrorInfoPropertyValidations>();
        /// <summary>
        /// Reused by Error to build the combined message and cleared at the start of each call.
        /// </summary>
        private readonly StringBuilder sb = new StringBuilder();
        private readonly IFastTypeReflector ftReflector;
        private DataErrorInfoTypeInfo typeInfo;
        private readonly Func<object> instance;
        private static readonly ConcurrentDictionary<Type, DataErrorInfoTypeInfo> cache = new ConcurrentDictionary<Type, DataErrorInfoTypeInfo>();
     
        public  DelegateDataErrorInfo(IFastTypeReflector ftReflector, Type typeToProxy, Func<object> instance)
        {
            this.ftReflector = ftReflector;
            this.instance = instance;

            TryInitCache(typeToProxy);
        }

        /// <summary>
        /// Returns null for a property with no rules, the first failing rule's message, or an empty
        /// string when every rule passes.
        /// </summary>
        public string this[string propertyName]
        {
            get { return Validate(propertyName); }
        }

        public string Error
        {
            get
            {
                // Each failing property's message goes on its own line. Only properties with
                // registrations are checked, and the result is an empty string when all pass.
                sb.Clear();

                foreach (string propertyName in registeredValidations.Keys)
                {
                    string error = Validate(propertyName);
                    if (!string.IsNullOrEmpty(error))
                    {
                        sb.AppendLine(error);
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Rules accumulate: registering twice for one property adds a second rule, evaluated after
        /// the first. When the property has no entry yet, its getter is resolved now through
        /// LookupPropertyInfo.
        /// </summary>
        public void RegisterValidation(string propertyName, Func<object, bool> validateFunc, Func<object, string> errorMsgFunc)
        {
            var validation = new DataErrorInfoValidation
            {
                ValidateFunc = validateFunc, 
                ErrorMsgFunc = errorMsgFunc
            };

            var propRegs = LookupPropertyRegistrations(propertyName);
            // The rule list is a plain List, so writes here and reads in Validate both take the
            // per-property SyncRoot lock.
            lock (propRegs.SyncRoot)
            {
                propRegs.Validations.Add(validation);
            }
        }

        /// <summary>
        /// Concurrent callers may each build an entry, but GetOrAdd returns the one stored first,
        /// so all rules land in the same list.
        /// </summary>
        private DataErrorInfoPropertyValidations LookupPropertyRegistrations(string propertyName)
        {
            DataErrorInfoPropertyValidations propRegs;
            if (registeredValidations.TryGetValue(propertyName, out propRegs))
            {
                return propRegs;
            }
            
            var propInfo = LookupPropertyInfo(propertyName);

            propRegs = new DataErrorInfoPropertyValidations
            {
                Property = propInfo, 
                Validations = new List<DataErrorInfoValidation>()
            };
            propRegs = registeredValidations.GetOrAdd(propertyName, propRegs);

            return propRegs; 
        }

        private DataErrorInfoPropertyInfo LookupPropertyInfo(string propertyName)
        {
            DataErrorInfoPropertyInfo infoPropInfo;
            if (typeInfo.PropertyLookup.TryGetValue(propertyName, out infoPropInfo))
            {
                return infoPropInfo;
            }
            
            // Asks the reflector for a getter typed as Func<object, object>; the cast below relies
            // on CompiledExpression being that delegate type.
            var gprop = ftReflector.GetPropertyGetterDelegate(typeInfo.ModelType, propertyName, typeof(Func<object,object>)); 
            infoPropInfo = new DataErrorInfoPropertyInfo
            {
                GetterDelegateInfo = gprop,
                Getter = (Func<object,object>) gprop.CompiledExpression,
            };
            // TryAdd then TryGetValue makes a thread that lost the race use the entry already
            // stored, so instances share one getter per property.
            typeInfo.PropertyLookup.TryAdd(propertyName, infoPropInfo);
            typeInfo.PropertyLookup.TryGetValue(propertyName, out infoPropInfo);

            return infoPropInfo;
        }

        private void TryInitCache(Type typeToProxy)
        {
            DataErrorInfoTypeInfo typeInfo;
            if (!cache.TryGetValue(typeToProxy, out typeInfo))
            {
                // Same add-then-read pattern, so every instance for one type ends up with the same
                // cache entry.
                cache.TryAdd(typeToProxy, new DataErrorInfoTypeInfo
                {
                    ModelType = typeToProxy,
                    PropertyLookup = new ConcurrentDictionary<string, DataErrorInfoPropertyInfo>()
                });
                cache.TryGetValue(typeToProxy, out typeInfo);
            }

            //it should be impossible to get here without a valid type info
            this.typeInfo = typeInfo;
        }

        /// <summary>
        /// Rules run in registration order and stop at the first failure. Example: with rules "not
        /// null" then "length &lt;= 10" and the value "abcdefghijkl", the first passes, the second
        /// fails, and its message is built from that value. The lock stays held while the rule
        /// functions run.
        /// </summary>
        private string Validate(string propertyName)
        {
            DataErrorInfoPropertyValidations propRegs;
            if (!registeredValidations.TryGetValue(propertyName, out propRegs))
            {
                return null;
            }

            lock (propRegs.SyncRoot)
            {
                //are the any rules for this property
                if (propRegs.Validations.Count == 0)
                {
                    return null;
                }

                //else lets get the value we need to evaluate
                var model = instance.Invoke();
                // The getter runs on the model the delegate returns at this moment, so each
                // validation sees the current value.
                var propValue = propRegs.Property.Getter.Invoke(model);

                //and iterate for errors
                foreach (var validation in propRegs.Validations)
                {
                    if (!validation.ValidateFunc.Invoke(propValue))
                    {
                        return validation.ErrorMsgFunc.Invoke(propValue);
                    }
                }
            }
                
            //if we get to here, we have no errors 
            return string.Empty;
        }
    }

    /// <summary>
    /// Per-type cache entry; PropertyLookup maps a property name to its getter.
    /// </summary>
    [Serializable]
    public class DataErrorInfoTypeInfo
    {
        public Type ModelType { get; set; }
        public ConcurrentDictionary<string, DataErrorInfoPropertyInfo> PropertyLookup { get; set; }
    }

    /// <summary>
    /// GetterDelegateInfo keeps the reflector's result, and Getter is its compiled delegate, which
    /// Validate calls.
    /// </summary>
    [Serializable]
    public class DataErrorInfoPropertyInfo
    {
        public IFtrDelegateInfo GetterDelegateInfo { get; set; }
        public Func<object, object> Getter { get; set; }
    }

    /// <summary>
    /// SyncRoot is created in the constructor and has a private setter, so one lock object guards
    /// Validations for the entry's lifetime.
    /// </summary>
    [Serializable]
    public class DataErrorInfoPropertyValidations
    {
        public DataErrorInfoPropertyValidations()
        {
            SyncRoot = new object();
        }
        public DataErrorInfoPropertyInfo Property { get; set; }
        public IList<DataErrorInfoValidation> Validations { get; set; }
        public object SyncRoot { get; private set; }
    }

    /// <summary>
    /// ValidateFunc returns true when the value is valid; ErrorMsgFunc builds the message from the
    /// same value.
    /// </summary>
    [Serializable]
    public class DataErrorInfoValidation
    {
        public Func<object, bool> ValidateFunc { get; set; }
        public Func<object, string> ErrorMsgFunc { get; set; }
    }
}
