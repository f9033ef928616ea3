using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixrorio.Metadata.Tests
{
    /// <summary>
    /// SQL Server can't be had here: an open connection whose commands are kept as sent; a reader
    /// answers with the whole DataTable named like the first table the SQL reads FROM (only a
    /// one-id WHERE t.Column = @guid is applied; an empty table if none is set).
    /// </summary>
    public class ScriptedDb : IDbConnection
    {
        public readonly List<IDbCommand> Sent = new List<IDbCommand>();
        public readonly Dictionary<string, DataTable> Tables = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
        public object Scalar = Guid.NewGuid();

        public ScriptedDb With(string table, string columns, params object[][] rows)
        {
            var t = new DataTable(table);
            var names = columns.Split(',');
            for (var i = 0; i < names.Length; i++)
                t.Columns.Add(names[i].Trim(), rows.Select(r => r[i]).FirstOrDefault(v => v != null && v != DBNull.Value)?.GetType() ?? typeof(string));
            foreach (var r in rows) t.Rows.Add(r.Select(v => v ?? DBNull.Value).ToArray());
            Tables[table] = t;
            return this;
        }

        public IDbCommand Last(string sqlPart) { return Sent.Last(c => c.CommandText.Contains(sqlPart)); }

        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return 0; } }
        public string Database { get { return "test"; } }
        public ConnectionState State { get { return ConnectionState.Open; } }
        public IDbTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return new Meldemex.Core.Tests.OpenConnection().BeginTransaction(il); }
        public void ChangeDatabase(string databaseName) { }
        public void Close() { }
        public IDbCommand CreateCommand() { return new Command(this); }
        public void Open() { }
        public void Dispose() { }

        private class Command : IDbCommand
        {
            private readonly ScriptedDb db;
            private readonly SqlCommand inner = new SqlCommand();
            public Command(ScriptedDb db) { this.db = db; }

            public string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
            public int CommandTimeout { get; set; }
            public CommandType CommandType { get; set; }
            public IDbConnection Connection { get { return db; } set { } }
            public IDataParameterCollection Parameters { get { return inner.Parameters; } }
            public IDbTransaction Transaction { get; set; }
            public UpdateRowSource UpdatedRowSource { get; set; }
            public void Cancel() { }
            public IDbDataParameter CreateParameter() { return inner.CreateParameter(); }
            public void Prepare() { }
            public void Dispose() { }
            public int ExecuteNonQuery() { lock (db.Sent) db.Sent.Add(this); return 1; }
            public object ExecuteScalar() { lock (db.Sent) db.Sent.Add(this); return db.Scalar; }
            public IDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
            public IDataReader ExecuteReader(CommandBehavior behavior)
            {
                lock (db.Sent) db.Sent.Add(this);
                var from = Regex.Match(CommandText, @"\bFROM\s+(?:dbo\.)?\[?(\w+)", RegexOptions.IgnoreCase);
                DataTable table;
                if (!from.Success || !db.Tables.TryGetValue(from.Groups[1].Value, out table)) table = new DataTable();
                var where = Regex.Match(CommandText, @"WHERE t\.(\w+) = @guid");
                if (!where.Success || !table.Columns.Contains(where.Groups[1].Value)) return table.CreateDataReader();
                var rows = table.Clone();
                foreach (DataRow r in table.Rows) if (Equals(r[where.Groups[1].Value], inner.Parameters["@guid"].Value)) rows.ImportRow(r);
                return rows.CreateDataReader();
            }
        }
    }
}
