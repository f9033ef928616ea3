namespace Ixrorio.Contracts.Query.DatabaseInfo.Queries
{
    /// <summary>
    /// Used to specify SQL Server permission check
    /// Granted HasPrivilege = 1
    /// Denied HasPrivilege = 0
    /// Inherited HasPrivilege = @<null``> (@ = @DB_NAME() by default)
    /// </summary>
    public class CheckSqlServerPrivileges
    {
        /// <summary>
        /// Database object
        /// Server	-> NULL
        /// Database -> Database Name
        /// Schema -> Database Name
        /// Object -> Schema Name
        /// Role -> Database Name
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
        /// The parameterless constructor leaves all three strings null. A null Securable is the
        /// server-level case in the mapping above.
        /// </summary>
        public CheckSqlServerPrivileges()
        { }
    }

    //https://docs.microsoft.com/en-us/sql/t-sql/functions/has-perms-by-name-transact-sql
    public class SqlServerSecurableClassName
    {
        /// <summary>
        /// These are SQL Server securable class names. Changing the text changes which class of
        /// securable is checked.
        /// </summary>
        public const string Database = "DATABASE";
        public const string Object = "OBJECT";
        public const string Role = "ROLE";
        public const string Schema = "SCHEMA";
    }

    //https://docs.microsoft.com/en-us/sql/t-sql/statements/grant-server-permissions-transact-sql#arguments
    public class SqlServerPrivilegeName
    {
        public const string Control = "CONTROL";
        /// <summary>
        /// This is a server-level permission, so pair it with a null Securable, as the mapping on
        /// CheckSqlServerPrivileges shows.
        /// </summary>
        public const string ViewServerState = "VIEW SERVER STATE";
        public const string Select = "SELECT";
    }
}
