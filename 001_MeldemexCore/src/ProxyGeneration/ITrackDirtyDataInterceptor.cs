/*
 * A Castle interceptor that mirrors the methods of ITrackDirtyData and exposes the ITrackDirtyData
 * mix-in it serves.
 */
using Castle.DynamicProxy;
using Castle.DynamicProxy.Contributors;

namespace Meldemex.Core.ProxyGeneration
{
    public interface ITrackDirtyDataInterceptor : IInterceptor
    {
        ITrackDirtyData MixIn { get; }
        bool IsDirty();
        void Clean();
        object GetOriginalValue(string property);
        string GetDirtyProperties();
    }
}
