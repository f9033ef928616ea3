/*
 * Wraps Caliburn.Micro's view lookup so that proxy view-model types resolve to the views of the
 * types they proxy, and a ViewTypeAttribute on a view model picks its view directly. Config
 * captures the current locator and falls back to it when no attribute is found.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Windows;
using Meldemex.Core;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;
using JetBrains.Annotations;

namespace Meldemex.Ui.Core.Bootstrap
{
    public static class CaliburnConventions
    {
        /// <summary>
        /// Maps each proxy type to its resolved type, so the assembly scan runs once per proxy
        /// type.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Type> proxyTypeMappings = new ConcurrentDictionary<Type, Type>();

        public static void Config()
        {
            var existingFunc = ViewLocator.LocateForModelType;

            ViewLocator.LocateForModelType = (modelType, displayLocation, context) =>
            {
                //NOTE: If we have access to lower-level functions we could just delete this hack.
                modelType = GetProxiedType(modelType);

                if (!TryGetViewOverride(modelType, out var overridenUiElement))
                    return existingFunc(modelType, displayLocation, context);
                return overridenUiElement;
            };
        }

        [NotNull]
        private static Type GetProxiedType([NotNull] Type possibleProxyType)
        {
            // A type counts as a proxy when its full name contains "_Proxy". The real type is
            // found by removing that marker from the short name, so OrderViewModel_Proxy becomes
            // OrderViewModel. The first exported type with that name in the AssemblySource
            // assemblies is used, and no match throws AiException.
            if (!possibleProxyType.FullName.Contains("_Proxy"))
                return possibleProxyType;

            return proxyTypeMappings.GetOrAdd(possibleProxyType, t =>
            {
                var mappedTypeName = t.Name.Replace("_Proxy", string.Empty);

                Type foundType = null;
                foreach (var assembly in AssemblySource.Instance)
                {
                    foundType = (assembly.GetExportedTypes().FirstOrDefault(x => x.Name == mappedTypeName));
                    if (foundType != null)
                        break;
                }

                if (foundType != null)
                    return foundType;

                throw new AiException($"Unable to map proxy type {t} to a view mode.");
            });
        }

        private static bool TryGetViewOverride([NotNull] Type modelType, out UIElement uiElement)
        {
            // Inherited attributes are included, and only the first ViewTypeAttribute is used.
            var attributes = modelType.GetCustomAttributes(typeof(ViewTypeAttribute), true);

            if (attributes.Length > 0)
            {
                var viewTypeAttribute = (ViewTypeAttribute)attributes[0];
                uiElement = ViewLocator.GetOrCreateViewType(viewTypeAttribute.ViewType);
                return true;
            }

            uiElement = null;
            return false;
        }
    }
}
