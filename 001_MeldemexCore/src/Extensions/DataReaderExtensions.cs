/*
 * Reads columns from a data reader, turning database nulls into null or the type's default. Other
 * values are unboxed, so T must match the column's runtime type exactly.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Meldemex.Core.Extensions
{
    public static class DataReaderExtensions
    {
        public static Nullable<T> GetNullable<T>(this IDataReader reader, int fieldIndex)
            where T : struct
        {
            var val = reader.GetValue(fieldIndex);
            if (val is DBNull) return null;
            return (T)val;
        }

        public static T SafeGet<T>(this IDataReader reader, string column)
        {
            var val = reader[column];
            // A null int column here yields 0 and a null string column yields null.
            if (val == DBNull.Value)
                return default(T);
            return (T)val;
        }

        public static T SafeGet<T>(this IDataReader reader, int fieldIndex)
        {
            var val = reader[fieldIndex];
            if (val == DBNull.Value)
                return default(T);
            return (T)val;
        }
    }
}
