using System.Data.SqlClient;
using System.Linq;

namespace Meldemex.Core.Extensions
{
    public static class SqlExceptionExtensions
    {
        /// <summary>
        /// True when the server or its database cannot be reached at all (no connection, server
        /// not found or not running, catalog cannot be opened), so the program cannot go on.
        /// </summary>
        public static bool IsSpecialSqlException(this SqlException exception)
        {
            return new[] { -1, 2, 53, 4060, 10060, 10061 }.Contains(exception.Number);
        }
    }
}
