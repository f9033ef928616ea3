/*
 * Builds a value on the first GetValue call from that call's argument, then returns the same
 * instance on later calls, ignoring their arguments. A ReaderWriterLockSlim guards creation unless
 * the constructor is told to skip thread safety; then no lock exists and concurrent first calls
 * may each run the factory.
 */
using System;
using System.Threading;

namespace Meldemex.Core.Collections
{
    public class LazyWithInitializationArg<T, TArg>
    {
        private readonly ReaderWriterLockSlim _lock;
        private Func<TArg, T> _initializeFunc;
        private readonly bool _ignoreThreadSafeForPerformance;

        private T _instance;
        private bool _created;

        public LazyWithInitializationArg(Func<TArg, T> initializeFunc, bool ignoreThreadSafeForPerformance)
        {
            _initializeFunc = initializeFunc;
            _ignoreThreadSafeForPerformance = ignoreThreadSafeForPerformance;
            if (!ignoreThreadSafeForPerformance) _lock = new ReaderWriterLockSlim();
        }

        public T GetValue(TArg arg)
        {
            // A snapshot read before locking; in thread-safe mode the fields are read again
            // inside the upgradeable lock.
            var created = _created;
            var initializeFunc = _initializeFunc;

            if (_ignoreThreadSafeForPerformance)
            {
                if (created || initializeFunc == null) return _instance;
                _instance = initializeFunc(arg);
                // This mode never sets _created; clearing the factory is what marks the value as
                // built, so later calls take the early return.
                _initializeFunc = null;
                return _instance;
            }

            _lock.EnterUpgradeableReadLock();
            try
            {
                if (_created) return _instance;
                _lock.EnterWriteLock();
                try
                {
                    // If the factory throws, _created stays false and the factory is kept, so the
                    // next call tries again.
                    _instance = _initializeFunc(arg);
                    _created = true;
                    _initializeFunc = null;
                    return _instance;
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            }
            finally
            {
                _lock.ExitUpgradeableReadLock();
            }
        }
        
    }
}
