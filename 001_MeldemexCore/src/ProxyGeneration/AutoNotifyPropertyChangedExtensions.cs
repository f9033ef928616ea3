/*
 * Lets a caller raise a change notification from a property lambda instead of a string:
 * ExpressonExtensions.GetPropertyName resolves the name, which is passed to the string overload.
 */
using System;
using System.Linq.Expressions;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.ProxyGeneration
{
    public static class AutoNotifyPropertyChangedExtensions
    {
        #region Methods

        public static void TriggerPropertyChanged<TProperty>(this IAutoNotifyPropertyChanged autoNotifyPropertyChanged, Expression<Func<TProperty>> property)
        {
            string propertyName = ExpressonExtensions.GetPropertyName(autoNotifyPropertyChanged, property);
            autoNotifyPropertyChanged.TriggerPropertyChanged(propertyName);
        }
        #endregion Methods 
    }
}
