using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Ixrorio.Core;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Security;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Core.MatrixGeneration.Tests
{
    /// <summary>The module-licence check as a host hands it in: only the modules its licence names are active.</summary>
    public class LicensedModules : IActivatedModuleLimiter
    {
        public static readonly HashSet<string> Codes = new HashSet<string> { "CPDM", "SYS" };
        public IEnumerable<TModule> LimitToActivatedModules<TModule>(IEnumerable<TModule> allModules, Func<TModule, string> getModuleCode, Func<TModule, bool> getIsCustomModule)
        {
            return allModules.Where(m => Codes.Contains(getModuleCode(m))).ToArray();
        }
        public bool HasCustomModule() { return false; }
        public bool HasTelluric() { return false; }
    }

    /// <summary>What the host registers: the signed-in user and its module licence.</summary>
    public class HostRegistry : IImmutableContainerModule
    {
        public static readonly UserProfileModel User = new UserProfileModel(Guid.NewGuid(), "Ann", Guid.NewGuid());
        public void Configure(IConfigContainer container) { ConfigureImmutables(container); }
        public void ConfigureImmutables(IConfigContainer container)
        {
            container.Set(User);
            container.Set<IActivatedModuleLimiter, LicensedModules>();
        }
    }

    /// <summary>The container as a program joins these parts: 001's bootstrapper over 001, 007, 008, 009, 012, 010 and the host; one connection container on top.</summary>
    internal static class Host
    {
        private static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
            new AiCoreBootstrapper().Initialize(
                new[] { typeof(AiCoreRegistry).Assembly, typeof(Ixrorio.Contracts.Query.Filters.Primitives.FilterData).Assembly, typeof(CoreRegistry).Assembly,
                        typeof(CoreDslRegistry).Assembly, typeof(MetadataRegistry).Assembly, typeof(CoreMatrixGenerationRegistry).Assembly, typeof(Host).Assembly },
                null, null));

        internal static IContainer Root_ => Root.Value;

        internal static IContainer Connect(Database db)
        {
            return Root.Value.Get<IAutoInitializingConnectionContainerFactory>().Create(x => x.Set<IDbConnection>(db));
        }
    }

    /// <summary>SQL Server can't be had here: an open connection whose commands are recorded and answered from tables the test gives.</summary>
    public class Database : IDbConnection
    {
        public readonly List<IDbCommand> Sent = new List<IDbCommand>();
        public Func<IDbCommand, object> Answer = c => new DataTable();

        public string ConnectionString { get; set; }
        public int ConnectionTimeout => 0;
        public string Database_ => "test";
        string IDbConnection.Database => "test";
        public ConnectionState State => ConnectionState.Open;
        public IDbTransaction BeginTransaction() => new Transaction(this);
        public IDbTransaction BeginTransaction(IsolationLevel il) => new Transaction(this);
        public void ChangeDatabase(string databaseName) { }
        public void Close() { }
        public IDbCommand CreateCommand() => new Command(this);
        public void Open() { }
        public void Dispose() { }

        private class Transaction : IDbTransaction
        {
            public Transaction(IDbConnection c) { Connection = c; }
            public IDbConnection Connection { get; }
            public IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
            public void Commit() { }
            public void Rollback() { }
            public void Dispose() { }
        }

        private class Command : IDbCommand
        {
            private readonly Database _db;
            private readonly SqlCommand _inner = new SqlCommand();
            public Command(Database db) { _db = db; }
            public string CommandText { get => _inner.CommandText; set => _inner.CommandText = value; }
            public int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
            public CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
            public IDbConnection Connection { get => _db; set { } }
            public IDataParameterCollection Parameters => _inner.Parameters;
            public IDbTransaction Transaction { get; set; }
            public UpdateRowSource UpdatedRowSource { get; set; }
            public void Cancel() { }
            public IDbDataParameter CreateParameter() => _inner.CreateParameter();
            public void Dispose() { }
            public void Prepare() { }
            private object Run() { _db.Sent.Add(Snapshot()); return _db.Answer(this); }
            private IDbCommand Snapshot() { var c = _inner.Clone(); return c; }
            public int ExecuteNonQuery() { Run(); return 0; }
            public IDataReader ExecuteReader() => ((DataTable)Run()).CreateDataReader();
            public IDataReader ExecuteReader(CommandBehavior behavior) => ExecuteReader();
            public object ExecuteScalar() => Run();
        }
    }
}
