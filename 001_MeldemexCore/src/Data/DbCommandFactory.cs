/*
 * Creates commands on the injected connection and attaches each one to the current transaction
 * through the enlister. A command can optionally be registered for cancellation by Guid.
 */
using System;
using System.Data;

namespace Meldemex.Core.Data
{
    public class DbCommandFactory : IDbCommandFactory
    {
        private readonly IDbConnection _connection;
        private readonly ITransactionEnlister _transactionEnlister;
        private readonly IDbCommandCancelReference _dbCommandCancelReference;

        public DbCommandFactory(IDbConnection connection, ITransactionEnlister transactionEnlister, IDbCommandCancelReference dbCommandCancelReference)
        {
            _connection = connection;
            _transactionEnlister = transactionEnlister;
            _dbCommandCancelReference = dbCommandCancelReference;
        }

        public IDbCommand CreateNew(Guid? cmdCancelRefId)
        {
            var cmd = CreateNew();

            if (cmdCancelRefId.HasValue)
            {
                // Without an id, the command cannot be cancelled later through the cancel
                // reference.
                _dbCommandCancelReference.Register(cmd, cmdCancelRefId.Value);
            }
            
            return cmd;
        }

        public IDbCommand CreateNewWithoutCommandTimeout()
        {
            // CommandTimeout stays at the provider's default.
            var cmd = _connection.CreateCommand();
            _transactionEnlister.Enlist(cmd);
            
            return cmd;
        }
        
        public IDbCommand CreateNew()
        {
            var cmd = _connection.CreateCommand();
            // CommandTimeout is in seconds, so 3600 lets a command run for up to one hour.
            cmd.CommandTimeout = 3600;
            _transactionEnlister.Enlist(cmd);
            
            return cmd;
        }
    }
}
