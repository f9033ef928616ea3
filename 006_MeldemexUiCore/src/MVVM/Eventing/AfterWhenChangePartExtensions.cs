/*
 * Adds Bump, which registers actions on a property observer's change part so that the listed
 * properties of source raise PropertyChanged.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;
using Meldemex.Core.Extensions;

namespace Meldemex.Ui.Core.MVVM.Eventing
{
    public static class AfterWhenChangePartExtensions
    {
        public static void Bump<T>(this PropertyObserver<T>.IAfterWhenChangePart part, 
            T source, Expression<Func<T, object>> propExpr, params Expression<Func<T, object>>[] propExprs) 
                where T : IAutoNotifyPropertyChanged
        {

            // propExpr is put first, so notifications follow argument order, and each property
            // gets its own Do registration. The foreach variable is captured per iteration, so
            // each action names its own property.
            foreach (var expr1 in propExprs.Prepend(propExpr))
                part.Do(s => source.TriggerPropertyChanged(expr1.GetPropertyName()));

        }
    }
}
