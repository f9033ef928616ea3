/*
 * Holds the InfoMessage listener that the builder sets before a run and forwards events to it.
 * Subclasses report through IsTransactional whether the builder runs them inside a transaction.
 */
using System;
using System.Data.SqlClient;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Base class to encapsulate setting the SqlConnection InfoMessage event
    /// </summary>
    public abstract class BaseSqlConnectionDelegateAdapter : ISqlEventDbDelegateAdapter
    {
        /// <inheritdoc />
        public Action<object, SqlInfoMessageEventArgs> EventListener { get; private set; }

        /// <inheritdoc />
        public void SetEventListener(Action<object, SqlInfoMessageEventArgs> callback)
        {
            EventListener = callback;
        }

        protected void SqlInfoMessageEventHandler(object sender, SqlInfoMessageEventArgs eventArgs)
        {
            // With no listener set, the event is ignored instead of invoking a null delegate.
            if (EventListener == null)
            {
                return;
            }

            EventListener(sender, eventArgs);
        }

        /// <inheritdoc />
        public abstract bool IsTransactional { get; }
    }
}
