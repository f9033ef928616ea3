/*
 * Exposes the running version and checks it against a database version string.
 */
namespace Meldemex.Core.Versioning
{
    using System;

    public interface IApplicationVersion
    {
        bool IsCompatibleWithDatabaseVersion(string dbVersion);

        Version CurrentVersion { get; }
    }
}
