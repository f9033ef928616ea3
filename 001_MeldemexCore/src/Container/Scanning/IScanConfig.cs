/*
 * Configures assembly scanning: which assemblies to read (an explicit one or the calling one),
 * which conventions register the types found, and whether to look for modules. Several convention
 * methods accept an IConventionConfig callback for filtering types.
 */
using System;
using System.Reflection;

namespace Meldemex.Core.Container.Scanning
{
    public interface IScanConfig
    {
        void Assembly(Assembly assembly);
        void WithDefaultConvention();
        void WithDefaultConvention(Action<IConventionConfig> action);
        void WithConvention<TConvention>(Action<IConventionConfig> action) where TConvention : IConvention, new();
        void LookForModules();
        void TheCallingAssembly();
        void AddAllTypesOf<T>();
        void AddAllTypesOf<T>(Action<IConventionConfig> action);
        void WithConcreteTypeConvention(Action<IConventionConfig> action);
        void WithConcreteSingletonTypeConvention(Action<IConventionConfig> action);
    }
}
