/*
 * Adapters that expose dirty tracking as ITrackDirtyData. TrackDirtyData forwards each call to the
 * interceptor holding the tracking state. WeakTrackDirtyData forwards to another ITrackDirtyData
 * through a weak reference, so it does not keep that object alive.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection.Emit;
using Meldemex.Core.Reflection;
using Castle.DynamicProxy;
using Castle.Core.Internal;  
 
namespace Meldemex.Core.ProxyGeneration
{
    [Serializable]
    internal class TrackDirtyData : ITrackDirtyData
    {
        private readonly ITrackDirtyDataInterceptor _trackDirtyDataInterceptor;

        public TrackDirtyData(ITrackDirtyDataInterceptor trackDirtyDataInterceptor)
        {
            _trackDirtyDataInterceptor = trackDirtyDataInterceptor;
        }

        public bool IsDirty()
        {
            return _trackDirtyDataInterceptor.IsDirty();
        }

        public void Clean()
        {
            _trackDirtyDataInterceptor.Clean();
        }

        public object GetOriginalValue(string property)
        {
            return _trackDirtyDataInterceptor.GetOriginalValue(property);
        }

        public string GetDirtyProperties()
        {
            return _trackDirtyDataInterceptor.GetDirtyProperties();
        }
    }

    [Serializable]
    internal class WeakTrackDirtyData : ITrackDirtyData
    {
        /// <summary>
        /// Target is read and cast on every call. Once the target has been collected, Target is
        /// null, and calls throw NullReferenceException.
        /// </summary>
        private readonly WeakReference _weakReference; 

        public WeakTrackDirtyData(ITrackDirtyData trackDirtyData)
        {
            _weakReference = new WeakReference(trackDirtyData);
        }

        public bool IsDirty()
        {
            return ((ITrackDirtyData)_weakReference.Target).IsDirty();
        }

        public void Clean()
        {
            ((ITrackDirtyData)_weakReference.Target).Clean();
        }

        public object GetOriginalValue(string property)
        {
            return ((ITrackDirtyData)_weakReference.Target).GetOriginalValue(property);
        }


        public string GetDirtyProperties()
        {
            // This call casts the target to IDebugDirtyData, so the target must also implement
            // that interface.
            return ((IDebugDirtyData)_weakReference.Target).GetDirtyProperties();
        }
    }
}
