/*
 * Passes one status writer to the config's Set under each interface and concrete type it can be
 * asked for. The overloads for IConfigExpression and IConfigContainer come in pairs with identical
 * bodies. The progress overloads first apply the plain overload and then add the progress-specific
 * types. The generic overload maps types to T rather than to an instance, and every overload
 * returns the config for chaining.
 */
using Meldemex.Core.Container;

namespace Ixrorio.Core.Notifications
{
    public static class StatusWriterConfigExpressionExtensions
    {
        public static IConfigExpression SetStatusWriter(this IConfigExpression config, IConfigurableStatusWriter statusWriter)
        {
            config.Set(statusWriter);
            config.Set<IStatusWriter>(statusWriter);
            // The concrete StatusWriter mapping is added only when the instance derives from it.
            // Other IConfigurableStatusWriter implementations get only the interface mappings.
            var writer = statusWriter as StatusWriter;
            if (null != writer)
                config.Set(writer);

            return config;
        }

        public static IConfigContainer SetStatusWriter(this IConfigContainer config, IConfigurableStatusWriter statusWriter)
        {
            config.Set(statusWriter);
            config.Set<IStatusWriter>(statusWriter);
            var writer = statusWriter as StatusWriter;
            if (null != writer)
                config.Set(writer);
            return config;
        }

        public static IConfigExpression SetStatusWriter(this IConfigExpression config, IConfigurableProgressStatusWriter statusWriter)
        {
            // The cast selects the plain overload. Without it, overload resolution would bind back
            // to this method and recurse without end.
            config.SetStatusWriter((IConfigurableStatusWriter)statusWriter);
            config.Set(statusWriter);
            config.Set<IProgressStatusWriter>(statusWriter);
            var writer = statusWriter as ProgressStatusWriter;
            if (null != writer)
                config.Set(writer);

            return config;
        }

        public static IConfigContainer SetStatusWriter(this IConfigContainer config, IConfigurableProgressStatusWriter statusWriter)
        {
            // Same cast as in the IConfigExpression overload, to reach the plain container
            // overload instead of recursing.
            config.SetStatusWriter((IConfigurableStatusWriter)statusWriter);
            config.Set(statusWriter);
            config.Set<IProgressStatusWriter>(statusWriter);
            var writer = statusWriter as ProgressStatusWriter;
            if (null != writer)
                config.Set(writer);

            return config;
        }

        /// <summary>
        /// Maps the plain, progress and configurable interfaces, and T itself, to T.
        /// </summary>
        public static IConfigExpression SetStatusWriter<T>(this IConfigExpression config)
            where T : IConfigurableProgressStatusWriter
        {
            config.Set<IStatusWriter, T>();
            config.Set<IProgressStatusWriter, T>();
            config.Set<IConfigurableStatusWriter, T>();
            config.Set<IConfigurableProgressStatusWriter, T>();
            config.Set<T, T>();

            // The constraint only requires the interface, so whether T derives from StatusWriter
            // is checked at runtime.
            if (typeof(StatusWriter).IsAssignableFrom(typeof(T)))
                config.Set<StatusWriter, T>();

            return config;
        }
    }
}
