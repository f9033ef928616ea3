/*
 * Lets code cancel a running database command by a Guid chosen when the command was registered.
 * Commands are held only weakly, in a Guid map and a per-command cancel-state table, so
 * registering a command does not keep it alive. One lock guards the map and the flag updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Data
{
    [ExcludeFromScan]
    public class DbCommandCancelReference : IDbCommandCancelReference
    {
        public void Register(IDbCommand cmd, Guid cmdId)
        {
            lock (_syncRoot)
            {
                // Registering the same command twice, or reusing a cmdId, makes Add throw
                // ArgumentException.
                _canceled.Add(cmd, new DbCommandCancelState());
                _references.Add(cmdId, new WeakReference(cmd));
            }
        }

        public bool TryCancel(Guid cmdCancelRefId)
        {
            object target;
            lock (_syncRoot)
            {
                if (!_references.ContainsKey(cmdCancelRefId)) return false;
                target = _references[cmdCancelRefId].Target;
            }
            // A command that has already been collected cannot be cancelled, so this returns
            // false.
            if (target == null) return false;
            var cmd = (IDbCommand)target;
            try
            {
                lock (_syncRoot)
                {
                    if (HasBeenCanceled(cmd)) return true;
                    // The flag is set under the lock and Cancel runs outside it, so concurrent
                    // callers call Cancel only once and later callers return true.
                    _canceled.GetOrCreateValue(cmd).Canceled = true; // Invoke Cancel only once on cmd.
                }
                cmd.Cancel();
            }
            catch (Exception)
            {
                // The flag stays set even when Cancel throws.
                return false;
            }
            return true;
        }
        
        public bool HasBeenCanceled(IDbCommand dbCommand)
        {
            // An unregistered command gets a fresh state here, so it reads as not canceled.
            return _canceled.GetOrCreateValue(dbCommand).Canceled;
        }

        private readonly ConditionalWeakTable<IDbCommand, DbCommandCancelState> _canceled = new ConditionalWeakTable<IDbCommand, DbCommandCancelState>();
        private readonly Dictionary<Guid, WeakReference> _references = new Dictionary<Guid, WeakReference>();
        private object _syncRoot = new object();
    }
}
