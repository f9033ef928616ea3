/*
 * Typed front end for registering validation rules on a proxied model and reading their results.
 * The object passed in must also implement IRegisterDataErrorInfo, which ProxyCreator supplies
 * through the data-error mix-in. Every rule and query is forwarded to that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Meldemex.Core.Extensions;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.ProxyGeneration
{
    public class PropertyValidator<T>
        where T : IAutoDataErrorInfo
    {
        private readonly IRegisterDataErrorInfo _regDataErrorInfo;
        /// <summary>
        /// Public property names of T, read once per validator; GetErrors checks them in this
        /// order.
        /// </summary>
        private readonly string[] properties = typeof(T).GetProperties().Select(x => x.Name).ToArray();

        public PropertyValidator(T autoDataErrorInfo)
        {
            _regDataErrorInfo = autoDataErrorInfo as IRegisterDataErrorInfo;

            if (_regDataErrorInfo == null)
            {
                throw new AiException("Excepted proxy to be generated for IAutoDataErrorInfo");
            }
        }

        public void AddValidation<K>(Expression<Func<T, K>> propExpr, Func<K, bool> validateFunc, Func<K, string> errorMsgFunc)
        {
            var propName = propExpr.GetPropertyName();
            // The object-typed wrappers cast the stored value back to K before calling the typed
            // functions.
            AddValidation(propName, (v) => validateFunc((K) v), (v) => errorMsgFunc((K) v));
        }

        public void AddValidation(string propertyName, Func<object, bool> validateFunc, Func<object, string> errorMsgFunc)
        {
            _regDataErrorInfo.RegisterValidation(propertyName, validateFunc, errorMsgFunc);
        }

        public bool IsValid()
        {
            return _regDataErrorInfo.Error.IsEmpty();
        }

        /// <summary>
        /// Properties without rules return null and are skipped. Each yielded message is the first
        /// failing rule's message for that property.
        /// </summary>
        public IEnumerable<string> GetErrors()
        {
            foreach (string propertyName in properties)
            {
                var error = _regDataErrorInfo[propertyName];
                if (!string.IsNullOrEmpty(error))
                {
                    yield return error;
                }
            }
        }
    }
}
