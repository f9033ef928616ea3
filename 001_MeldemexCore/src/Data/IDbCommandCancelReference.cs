using System;
using System.Collections.Concurrent;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Maps operation ids to running commands so another thread can cancel them.
    /// </summary>
    public interface IDbCommandCancelReference
    {
        /// <summary>
        /// This method associates a database command with a command operation id
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmdId"></param>
        void Register(IDbCommand cmd, Guid cmdId);

        /// <summary>
        /// This method attempts to lookup a command given a command operation id and then attempts to cancel the running command
        /// The method returns true if it is able to cancel a database commmand or false if it is unable to cancel the command
        /// </summary>
        /// <param name="cmdCancelRefId">Is the command operation id</param>
        /// <returns></returns>
        bool TryCancel(Guid cmdCancelRefId);

        /// <summary>
        /// This method indicates if a database command has been added to the cancel reference manager.
        /// If a database command has not been registered, that is, is is null or has yet not been assigned
        /// a command operation id, this method returns false.
        /// This method returns true if the database command has been registered and may have been canceled.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        bool HasBeenCanceled(IDbCommand cmd);
    }
}
