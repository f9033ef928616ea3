/*
 * Adds parameters to ADO.NET commands, runs the commands and maps result rows. ExecuteReader calls
 * a row factory once per row and ExecuteSingleOrDefault builds on it, while the GetValue overloads
 * give those factories typed reads. Where turns an object's public properties into SqlParameters.
 * A property holding an anonymous object describes a single parameter, and a collection inside
 * that object becomes a DataTable for a table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Data;

namespace Meldemex.Core.Extensions
{
    public static class DbCommandExtensions
    {
        /// <summary>
        /// The DbType is set only when one is given; otherwise it is left to the provider.
        /// </summary>
        public static void AddParameter(this IDbCommand command, string name, object value, DbType? dbType = null)
        {
            var p = command.CreateParameter();
            p.ParameterName = name;
            p.Value = value;

            if (dbType.HasValue)
                p.DbType = dbType.Value;

            command.Parameters.Add(p);
        }

        public static T[] ExecuteReader<T>(this IDbCommand command, Func<IDataReader, T> createItem)
        {
            var items = new List<T>();
            // All rows are read into a list before the reader is disposed, so createItem must copy
            // what it needs and not keep the reader.
            using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
            {
                while (reader.Read())
                {
                    items.Add(createItem(reader));
                }
            }
            return items.ToArray();
        }

        public static T ExecuteScalar<T>(this IDbCommandFactory commndFactory, string sql)
        {
            using (var cmd = commndFactory.CreateNew())
            {
                cmd.CommandText = sql;
                var result = cmd.ExecuteScalar();
                // No row gives null and a database null gives DBNull, and both map to default(T).
                // Other values are unboxed directly, so an int column read as long throws
                // InvalidCastException.
                return result == null || result == DBNull.Value ? default(T) : (T) result;
            }           
        }

        public static void ExecuteNonQueury(this IDbCommandFactory commndFactory, string sql)
        {
            using (var cmd = commndFactory.CreateNew())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public static DataTable ExecuteDataTable(this IDbCommand command)
        {
            var dataTable = new DataTable();
            using (var dataReader = command.ExecuteReader(CommandBehavior.SingleResult))
            {
                dataTable.Load(dataReader);
            }
            return dataTable;
        }

        public static T ExecuteSingleOrDefault<T>(this IDbCommand command, Func<IDataReader, T> createItem)
        {
            // All rows are read before counting, so a query returning 3 rows fetches all three and
            // then throws; zero rows gives default(T).
            var results = command.ExecuteReader(createItem);
            if (results.Length > 1)
            {
                throw new Exception("Expected query with zero or one records, but {0} records were found.".FormatWith(results.Length));
            }
            return results.Length == 1 ? results[0] : default(T);
        }

        /// <summary>
        /// The overloads for non-nullable types call the typed getter without an IsDBNull check, so
        /// a null column is handled however the reader's getter handles it. The nullable and string
        /// overloads check first and give null.
        /// </summary>
        public static void GetValue(this IDataReader reader, int ordinal, out Guid value)
        {
            value = reader.GetGuid(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out Guid? value)
        {
            value = reader.IsDBNull(ordinal)
                ? (Guid?)null
                : reader.GetGuid(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out int value)
        {
            value = reader.GetInt32(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out long value)
        {
            value = reader.GetInt64(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out long? value)
        {
            value = reader.IsDBNull(ordinal)
                ? (long?)null
                : reader.GetInt64(ordinal);
        }

        public static void GetValue<T>(this IDataReader reader, int ordinal, out T value)
            where T : struct
        {
            // The column is read as Int32 and unboxed to T, so T must be int or an enum whose
            // underlying type is int; a stored 2 becomes the enum member with value 2.
            value = (T)(object)(reader.GetInt32(ordinal));
        }

        public static void GetValue<TRaw, TResult>(this IDataReader reader, int ordinal, out TResult value, Func<TRaw, TResult> create)
            where TResult : class
        {
            // The raw value is cast to TRaw and passed to create; a database null skips create and
            // yields null.
            value = !reader.IsDBNull(ordinal)
                ? create((TRaw)reader[ordinal])
                : default(TResult);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out bool value)
        {
            value = reader.GetBoolean(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out DateTime value)
        {
            value = reader.GetDateTime(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out DateTime? value)
        {
            value = reader.IsDBNull(ordinal)
                ? (DateTime?)null
                : reader.GetDateTime(ordinal);
        }

        public static void GetValue(this IDataReader reader, int ordinal, out string value)
        {
            value = reader.IsDBNull(ordinal)
                ? null
                : reader.GetString(ordinal);
        }

        public static IDbCommand Where(this IDbCommand command, object conditions)
        {
            // The query is lazy, so parameters are created and named only as the loop below
            // enumerates them. The cast requires the command to create SqlParameters, and
            // properties without a public getter are skipped.
            var parameters = from propInfo in conditions.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                let getMethod = propInfo.GetGetMethod()
                where getMethod != null
                let p = (SqlParameter)command.CreateParameter()
                where SetParemeterName(propInfo, p)
                select SetParameterValue(getMethod, conditions, p, propInfo);

            foreach (var parameter in parameters)
                command.Parameters.Add(parameter);

            return command;
        }

        private static bool SetParemeterName(PropertyInfo propInfo, SqlParameter p)
        {
            // Always returns true, so it can sit in the where clause purely for this side effect;
            // a property Id yields a parameter named Id.
            p.ParameterName = propInfo.Name;
            return true;
        }

	    private static SqlParameter SetParameterValue(MethodInfo getMethod, object conditions, SqlParameter p, PropertyInfo propInfo)
	    {
	        var value = getMethod.Invoke(conditions, new object[0]);
	        // A property of anonymous type is read as a parameter description rather than as a
	        // value. Any other null becomes DBNull, so it is sent as a database null.
	        if (TypeExtensions.IsAnonymousType(propInfo.PropertyType))
	        {
	            ConvertAnonymousToParameter(p, value);
	        }
	        else
	        {
	            p.Value = value ?? DBNull.Value;
	        }
	        return p;
	    }

        private static void ConvertAnonymousToParameter(SqlParameter parameter, object arguments)
		{
			var properties = arguments.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

			PropertyInfo valueProperty = null;
			object value = null;
			foreach (var p in properties)
			{
				var val = p.GetGetMethod().Invoke(arguments, new object[0]);
				// Properties are matched by type first: SqlDbType, ParameterDirection and DbType
				// values set those settings, whatever the property is named.
				if (p.PropertyType == typeof (SqlDbType))
				{
					parameter.SqlDbType = (SqlDbType)val;
				}
				else if (p.PropertyType == typeof (ParameterDirection))
				{
					parameter.Direction = (ParameterDirection)val;
				}
				else if (p.PropertyType == typeof (DbType))
				{
					parameter.DbType = (DbType)val;
				}
				else
				{
					// Other properties are matched by lower-cased name, so Value and VALUES both
					// set the value; unknown names are ignored.
					switch (p.Name.ToLower())
					{
						case "val":
						case "vals":
						case "value":
						case "values":
							valueProperty = p;
							value = val;
							parameter.Value = val;
							break;
						case "typename":
							parameter.TypeName = (string)val;
							break;
						default:
							break;
					}
				}
			}

			// Only a non-string reference-type enumerable is turned into a DataTable; a missing
			// value property, a scalar or a string keeps the value set above.
			if (valueProperty == null
				|| valueProperty.PropertyType.IsValueType
				|| valueProperty.PropertyType == typeof(string)
				|| !valueProperty.PropertyType.IsAssignableTo(typeof(System.Collections.IEnumerable)))
			{
				return;
			}

			var dt = BuildDataTable(valueProperty.PropertyType, value);
			parameter.Value = dt;
		}

	    private static DataTable BuildDataTable(Type listType, object obj)
		{
			var dt = new DataTable();
            bool isList = listType.IsArray || listType.IsAssignableTo(typeof(System.Collections.IEnumerable));
            // Arrays give their element type; other collections give their first generic argument,
            // so List<int> gives int.
            Type itemType = listType.GetElementType() ?? listType.GetGenericArguments()[0];

			// Scalar items fill one unnamed column with one row per item, so values new[] {1, 2,
			// 3} yields three rows.
			if (isList && (itemType.IsValueType || itemType == typeof(string) || itemType == typeof(char[])))
			{
				dt.Columns.Add();
				foreach (var o in (System.Collections.IEnumerable)obj)
				{
					dt.Rows.Add(o);
				}

				return dt;
			}

			// Complex items get one column per readable public property, typed by Nullable's
			// underlying type, so an int? property gives an int column. Each row holds the item's
			// property values in property order.
			var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
			var accessors = new Dictionary<string, MethodInfo>(props.Length);
			foreach (var p in props)
			{
				var mi = p.GetGetMethod();
				if (mi == null)
					continue;

				accessors.Add(p.Name, mi);
				dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
			}

			foreach (var o in (System.Collections.IEnumerable)obj)
			{
				var args = new object[props.Length];
				for (var i = 0; i < props.Length; i++)
				{
					var mi = accessors[props[i].Name];
					args[i] = mi.Invoke(o, new object[0]);
				}
				dt.Rows.Add(args);
			}

			return dt;
		}
    }
}
