/*
 * Lets property notifier rules name properties with lambda expressions instead of strings. Each
 * overload turns an expression into a member name with Member.Of(...).ToString() and calls the
 * string-based Property or DependsOn. One overload takes a closure form such as () => Name, and
 * the other takes an instance form such as x => x.Name.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Meldemex.Ui.Core.MVVM.Eventing
{
	public static class PropertyNotifierExentions
	{
        /// <summary>
        /// Both Property overloads return the string-based Property's part, so further calls on it,
        /// such as DependsOn, can be chained.
        /// </summary>
        public static PropertyNotifier<T>.AfterPropertyPart Property<T, K>(this PropertyNotifier<T> pn, Expression<Func<K>> expr) where T : IAutoNotifyPropertyChanged
        {
            return pn.Property(Member.Of(expr).ToString());
        }

        public static PropertyNotifier<T>.AfterPropertyPart Property<T, K>(this PropertyNotifier<T> pn, Expression<Func<T, K>> expr) where T : IAutoNotifyPropertyChanged
        {
            return pn.Property(Member.Of(expr).ToString());
        }

        /// <summary>
        /// The first dependency is a separate parameter and the rest form a params array, so at
        /// least one is required. Because all expressions share K, each dependency in one call must
        /// have the same property type. For example, x =&gt; x.First with x =&gt; x.Last passes
        /// "First" and ["Last"] if both are strings.
        /// </summary>
        public static PropertyNotifier<T>.AfterPropertyPart DependsOn<T, K>(this PropertyNotifier<T>.AfterPropertyPart part, Expression<Func<T, K>> expr, params Expression<Func<T, K>>[] exprs) where T : IAutoNotifyPropertyChanged
        {
            return part.DependsOn(Member.Of(expr).ToString(), exprs.Select(x =>Member.Of(x).ToString()).ToArray());
        }

        /// <summary>
        /// The parameterless form names the dependencies through closures. Converting them works
        /// the same way as in the overload above.
        /// </summary>
        public static PropertyNotifier<T>.AfterPropertyPart DependsOn<T, K>(this PropertyNotifier<T>.AfterPropertyPart part, Expression<Func<K>> expr, params Expression<Func<K>>[] exprs) where T : IAutoNotifyPropertyChanged
        {
            return part.DependsOn(Member.Of(expr).ToString(), exprs.Select(x => Member.Of(x).ToString()).ToArray());
        }
    }
}
