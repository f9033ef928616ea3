using System.Data;

namespace Meldemex.Core.Tests
{
    /// <summary>An already open connection whose transactions count commits and rollbacks, all and its own: SQL Server can't be had here.</summary>
    public class OpenConnection : IDbConnection
    {
        public static int Committed;
        public static int RolledBack;
        public int Commits;
        public int Rollbacks;

        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return 0; } }
        public string Database { get { return "test"; } }
        public ConnectionState State { get { return ConnectionState.Open; } }
        public IDbTransaction BeginTransaction() { return new Transaction(this, IsolationLevel.ReadCommitted); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return new Transaction(this, il); }
        public void ChangeDatabase(string databaseName) { }
        public void Close() { }
        public IDbCommand CreateCommand() { return new System.Data.SqlClient.SqlCommand(); }
        public void Open() { }
        public void Dispose() { }

        private class Transaction : IDbTransaction
        {
            private readonly OpenConnection _connection;
            public Transaction(OpenConnection connection, IsolationLevel level) { _connection = connection; IsolationLevel = level; }
            public IDbConnection Connection { get { return _connection; } }
            public IsolationLevel IsolationLevel { get; private set; }
            public void Commit() { Committed++; _connection.Commits++; }
            public void Rollback() { RolledBack++; _connection.Rollbacks++; }
            public void Dispose() { }
        }
    }
}
