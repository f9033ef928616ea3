/*
 * Forwards validation lookups and registrations to an IRegisterDataErrorInfo held only through a
 * WeakReference, so this wrapper does not keep the target alive. The target must also implement
 * IDataErrorInfo and be kept alive elsewhere; once it is collected, Target is null and every
 * member throws.
 */
using System;
using System.ComponentModel;

namespace Meldemex.Core.ProxyGeneration
{
    [Serializable]
    public class WeakDataErrorInfo : IRegisterDataErrorInfo, IDataErrorInfo
    {
        private readonly WeakReference _weak;

        public WeakDataErrorInfo(IRegisterDataErrorInfo dataErrorInfo)
        {
            _weak = new WeakReference(dataErrorInfo);
        }

        public string this[string columnName]
        {
            get { return ((IDataErrorInfo) _weak.Target)[columnName]; }
        }

        public string Error
        {
            get { return ((IDataErrorInfo) _weak.Target).Error; }
        }
        public void RegisterValidation(string propertyName, Func<object, bool> validateFunc, Func<object, string> errorMsgFunc)
        {
            ((IRegisterDataErrorInfo) _weak.Target).RegisterValidation(propertyName, validateFunc, errorMsgFunc);
        }
    }
}
