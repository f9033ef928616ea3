/*
 * Extends IActivator with the concrete type it builds and an interceptor that can be set after
 * creation.
 */
using System;

namespace Meldemex.Core.Container.Activators
{
    public interface ITypeActivator : IActivator
    {
        TypeActivatorTypeInfo TypeActivatorTypeInfo { get; }
        Type TypeToActivate { get; }
        void SetActivatorInterceptor(IActivatorInterceptor activatorInterceptor);
    }
}
