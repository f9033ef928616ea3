/*
 * Keeps a lock-guarded list of weakly held callback tokens and sends formatted messages to them.
 * Registration and unregistration scan the list and discard tokens whose delegate has been
 * collected along the way; a write drops any token whose TryWrite fails. Subclasses add their own
 * token types and call WriteInner with the type they want, so one list can carry both plain and
 * progress callbacks while each write reaches only its own kind. Because tokens hold delegates
 * weakly, a callback stays registered only while something else still references it, such as the
 * returned registration.
 */
using Meldemex.Core.Attributes;
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.Notifications
{
    public class StatusWriter : IConfigurableStatusWriter
    {

        private readonly object syncRoot = new object();
        private readonly List<IStatusWriterToken> callbacks = new List<IStatusWriterToken>();

        /// <summary>
        /// Returns a copy, so callers can enumerate it without holding the lock.
        /// </summary>
        public virtual IStatusWriterToken[] StatusRegistrations
        {
            get
            {
                lock (syncRoot)
                {
                    return callbacks.ToArray();
                }
            }
        }
               
        [Return(ReturnFlags.Required)]
        public IStatusWriterRegistration RegisterStatusCallback([NotNull] Action<string> statusCallback)
        {
            return TryRegister(statusCallback, x => new StatusWriterCallback((Action<string>)x));
        }


        /// <summary>
        /// Removes the first entry that matches the token's delegate, along with any dead entries
        /// found before it.
        /// </summary>
        public void UnregisterStatusCallback([NotNull] IStatusWriterRegistration token)
        {
            lock (syncRoot)
            {
                for (var index = 0; index < callbacks.Count; )
                {
                    var callback = callbacks[index];
                    if (!callback.IsAlive)
                    {
                        callbacks.RemoveAt(index);
                        continue;
                    }
                    // The operands are typed object and Delegate, so this is reference equality.
                    // Only the very same delegate instance matches, and a new but equivalent
                    // lambda does not. An unknown token removes nothing except the dead entries
                    // passed over.
                    if (callback.StatusCallback.Target == token.Callback)
                    {
                        callbacks.RemoveAt(index);
                        return;
                    }
                    index++;
                }
            }
        }

      

        /// <summary>
        /// string.Format throws FormatException when placeholders do not fit formatArgs. Because
        /// formatting is lazy, that happens only when a plain callback is registered.
        /// </summary>
        public virtual void Write(string message, params object[] formatArgs)
        {
            WriteInner<StatusWriterCallback>((callback, formatted) => callback.TryWrite(formatted), () => string.Format(message, formatArgs));
        }

  
        protected void WriteInner<T>([NotNull] Func<T, string, bool> exec, [NotNull] Func<string> messageFormatter)
            where T:class, IStatusWriterToken
        {
            lock (syncRoot)
            {
                // With no registrations the message is never formatted.
                if (callbacks.Count == 0)
                    return;

                // Formatting waits for the first token of type T and is then shared by all later
                // tokens.
                string formatted = null;

                for (var index = 0; index < callbacks.Count; )
                {
                    // Tokens of other types are skipped and kept. They belong to other write
                    // methods.
                    var token = callbacks[index] as T;
                    if (token == null)
                    {
                        index++;
                        continue;
                    }

                    if (formatted == null)
                        formatted = messageFormatter();

                    var success = exec(token, formatted);

                    // After a removal the next token shifts into the current index, so the index
                    // is not advanced.
                    if (!success)
                        callbacks.RemoveAt(index);
                    else
                        index++;

                }
            }
        }

        /// <summary>
        /// Returns a registration for the delegate whether or not it was already present. A new
        /// token is built by tokenGenerator only when no live entry holds the same delegate
        /// instance.
        /// </summary>
        protected IStatusWriterRegistration TryRegister(Delegate callback, Func<object, IStatusWriterToken> tokenGenerator)
        {
           
            lock (syncRoot)
            {
                for (var index = 0; index < callbacks.Count; )
                {
                    var registration = callbacks[index];
                    if (!registration.StatusCallback.IsAlive)
                    {
                        callbacks.RemoveAt(index);
                        continue;
                    }

                    // Same delegate instance already registered, so nothing is added.
                    if (registration.StatusCallback.Target == callback)
                        return new StatusWriterRegistration(callback);

                    index++;
                }

                var newRegistration = tokenGenerator(callback);
                callbacks.Add(newRegistration);
            }

            return new StatusWriterRegistration(callback);
        }
    }
}
