using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.Persistance
{
    /// <summary>
    /// The commands of the repositories of this part: every call opens its own command from the
    /// factory, so calls share a transaction only when the factory supplies one. Values always go
    /// in as parameters, named after the properties of an anonymous object (@Name), with null sent
    /// as DBNull. Table and column names come from the code, never from values.
    /// </summary>
    public static class RepositoryCommandExtensions
    {
        public static T[] QueryRows<T>(this IDbCommandFactory commandFactory, IDtoDataReader<T> dtoDataReader, string sql, object parameters = null)
        {
            using (var cmd = commandFactory.CreateNew())
            {
                cmd.CommandText = sql;
                AddParameters(cmd, parameters);
                using (var reader = cmd.ExecuteReader())
                {
                    dtoDataReader.Init(reader);
                    // Materialised here, while the reader is still open.
                    return dtoDataReader.ReadAll().ToArray();
                }
            }
        }

        public static int ExecuteCommand(this IDbCommandFactory commandFactory, string sql, object parameters = null)
        {
            using (var cmd = commandFactory.CreateNew())
            {
                cmd.CommandText = sql;
                AddParameters(cmd, parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalarValue(this IDbCommandFactory commandFactory, string sql, object parameters = null)
        {
            using (var cmd = commandFactory.CreateNew())
            {
                cmd.CommandText = sql;
                AddParameters(cmd, parameters);
                var result = cmd.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            }
        }

        /// <summary>
        /// Inserts one row whose columns are the properties of values and returns the id the
        /// database generated. OUTPUT goes into a table variable, as in the other repositories, so
        /// tables with triggers work too.
        /// </summary>
        public static Guid InsertRow(this IDbCommandFactory commandFactory, string table, object values)
        {
            var columns = Columns(values);
            var sql = " DECLARE @i TABLE (Id UNIQUEIDENTIFIER) INSERT INTO " + table + " (" + string.Join(", ", columns) +
                      ") OUTPUT INSERTED.Id INTO @i VALUES (" + string.Join(", ", columns.Select(x => "@" + x)) + ") SELECT Id FROM @i";
            return (Guid)commandFactory.ExecuteScalarValue(sql, values);
        }

        /// <summary>
        /// Rewrites the given columns of the row with the id; an unknown id changes nothing.
        /// </summary>
        public static void UpdateRow(this IDbCommandFactory commandFactory, string table, Guid id, object values)
        {
            var sql = " UPDATE " + table + " SET " + string.Join(", ", Columns(values).Select(x => x + " = @" + x)) + " WHERE Id = @updateId ";
            using (var cmd = commandFactory.CreateNew())
            {
                cmd.CommandText = sql;
                AddParameters(cmd, values);
                cmd.AddParameter("@updateId", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the row with the given id: its columns are updated when the row exists, else it is
        /// inserted with that id (overrides keep the id of the theme they override).
        /// </summary>
        public static void MergeRow(this IDbCommandFactory commandFactory, string table, Guid id, object values)
        {
            var columns = Columns(values);
            var sql = " MERGE " + table + " AS t USING (SELECT @mergeId AS Id) AS s ON t.Id = s.Id" +
                      " WHEN MATCHED THEN UPDATE SET " + string.Join(", ", columns.Select(x => x + " = @" + x)) +
                      " WHEN NOT MATCHED THEN INSERT (Id, " + string.Join(", ", columns) + ") VALUES (@mergeId, " + string.Join(", ", columns.Select(x => "@" + x)) + "); ";
            using (var cmd = commandFactory.CreateNew())
            {
                cmd.CommandText = sql;
                AddParameters(cmd, values);
                cmd.AddParameter("@mergeId", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows whose column (Id unless named) holds one of the given ids; none for no ids. One
        /// id is a plain parameter, more go in as a table-valued parameter of type GuidList.
        /// </summary>
        public static T[] QueryByIds<T>(this IDbCommandFactory commandFactory, IDtoDataReader<T> dtoDataReader, string table, Guid[] guids, string column = "Id")
        {
            if (guids.Length == 0) return new T[0];
            using (var cmd = commandFactory.CreateNew())
            {
                SetIdCommand(cmd, "SELECT t.* FROM " + table + " t", column, guids);
                using (var reader = cmd.ExecuteReader())
                {
                    dtoDataReader.Init(reader);
                    return dtoDataReader.ReadAll().ToArray();
                }
            }
        }

        public static void DeleteByIds(this IDbCommandFactory commandFactory, string table, Guid[] guids, string column = "Id")
        {
            if (guids.Length == 0) return;
            using (var cmd = commandFactory.CreateNew())
            {
                SetIdCommand(cmd, "DELETE t FROM " + table + " t", column, guids);
                cmd.ExecuteNonQuery();
            }
        }

        private static void SetIdCommand(IDbCommand cmd, string head, string column, Guid[] guids)
        {
            if (guids.Length == 1)
            {
                cmd.CommandText = head + " WHERE t." + column + " = @guid ";
                cmd.AddParameter("@guid", guids[0]);
            }
            else
            {
                var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                cmd.Where(new { idTable });
                cmd.CommandText = head + " INNER JOIN @idTable ids ON ids.guid = t." + column + " ";
            }
        }

        private static string[] Columns(object values)
        {
            return values.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Select(x => x.Name).ToArray();
        }

        private static void AddParameters(IDbCommand cmd, object parameters)
        {
            if (parameters == null) return;
            foreach (var property in parameters.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                cmd.AddParameter("@" + property.Name, property.GetValue(parameters, null) ?? DBNull.Value);
            }
        }
    }
}
