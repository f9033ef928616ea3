namespace Ixrorio.Contracts.Query.DatabaseInfo.Queries
{
    /// <summary>
    /// Check SQL Server Privileges Query Results
    /// </summary>
    public class CheckSqlServerPrivilegesQueryResults
    {
        /// <summary>
        /// The array reference is stored as given, so changing the caller's array later also
        /// changes this result.
        /// </summary>
        public CheckSqlServerPrivilegesQueryResults(string resolvedUsername, CheckSqlServerPrivilegeResult[] result)
        {
            ResolvedUsername = resolvedUsername;
            Privileges = result;
        }

        /// <summary>
        /// Each HasPrivilege may be null, which means inherited. Null is not the same as false
        /// (denied).
        /// </summary>
        public CheckSqlServerPrivilegeResult[] Privileges { get; private set; }
        /// <summary>
        /// Kept separate from the input, since the username the check ran under can differ from the
        /// one requested.
        /// </summary>
        public string ResolvedUsername { get; private set; }
    }

    /// <summary>
    /// Check SQL Server Privileges Query Result
    /// </summary>
    public class CheckSqlServerPrivilegeResult
    {
        /// <summary>
        /// Database object
        /// </summary>
        public string Securable { get; set; }
        /// <summary>
        /// Securable class
        /// </summary>
        public string SecurableClass { get; set; }

        /// <summary>
        /// Privilege name
        /// </summary>
        public string PrivilegeName { get; set; }

        /// <summary>
        /// Can be NULL because of inherited Privilege
        /// </summary>
        public bool? HasPrivilege { get; set; }
    }
}
