using System;
using System.ComponentModel;

namespace Meldemex.Core.ProxyGeneration
{
    /// <summary>
    /// Defines a validation interface to a proxy that notfies 
    /// clients of data validation information in a mixed-in
    /// proxy.
    /// </summary>
    public interface IRegisterDataErrorInfo : IDataErrorInfo 
    {
        /// <summary>
        /// validateFunc returning false makes errorMsgFunc supply the property's error text.
        /// </summary>
        void RegisterValidation(string propertyName, Func<object, bool> validateFunc, Func<object, string> errorMsgFunc);
    }
}
