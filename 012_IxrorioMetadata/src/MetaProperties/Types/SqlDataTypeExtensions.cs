/*
 * Converts between CLR types, the SqlDataType enumeration, the PropertyDataType enumeration,
 * DbType and T-SQL type text, and offers small tests for date, numeric and character kinds. Every
 * mapping is a switch or a dictionary lookup with no shared mutable state. Conversions that cannot
 * map throw ArgumentOutOfRangeException, except ToPropertyDataType, which returns null. The
 * mappings are not symmetric: several SQL types fold into one CLR or property type, so a round
 * trip may land on a different SqlDataType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties.Types {
  public static class SqlDataTypeExtensions {
    /// <summary>
    /// Read only by ToSqlDataType(Type), and each CLR type picks one SqlDataType: string becomes
    /// nvarcharmax and short becomes tinyint. A type not listed here, such as byte or float,
    /// throws.
    /// </summary>
    private static Dictionary<Type, SqlDataType> _dotNetTypeToSqlDataType = new Dictionary<Type, SqlDataType> {
      {typeof(bool), SqlDataType.bit},
      {typeof(char), SqlDataType.@char},
      {typeof(DateTime), SqlDataType.datetime2},
      {typeof(DateTimeOffset), SqlDataType.datetimeoffset},
      {typeof(decimal), SqlDataType.@decimal},
      {typeof(Guid), SqlDataType.uniqueidentifier},
      {typeof(short), SqlDataType.tinyint},
      {typeof(int), SqlDataType.@int},
      {typeof(long), SqlDataType.bigint},
      {typeof(object), SqlDataType.sql_variant},
      {typeof(string), SqlDataType.nvarcharmax},
      {typeof(TimeSpan), SqlDataType.time},
    };

    /// <summary>
    /// This mapping is many-to-one. Both date and datetime2 give DateTime, and all string-like and
    /// binary types give string, so passing the result to ToSqlDataType(Type) gives back datetime2
    /// or nvarcharmax rather than the input.
    /// </summary>
    public static Type ToDotNetType(this SqlDataType sqlDataType) {
      switch (sqlDataType) {
        case SqlDataType.bigint:
          return typeof(long);
        case SqlDataType.@int:
          return typeof(int);
        case SqlDataType.tinyint:
          return typeof(short);
        case SqlDataType.bit:
          return typeof(bool);
        case SqlDataType.time:
          return typeof(TimeSpan);
        case SqlDataType.date:
        case SqlDataType.datetime2:
          return typeof(DateTime);
        case SqlDataType.datetimeoffset:
          return typeof(DateTimeOffset);
        case SqlDataType.@decimal:
        case SqlDataType.numeric:
          return typeof(decimal);
        case SqlDataType.nvarchar:
        case SqlDataType.nvarcharmax:
        case SqlDataType.sysname:
        case SqlDataType.varbinary:
        case SqlDataType.varbinarymax:
        case SqlDataType.varchar:
        case SqlDataType.varcharmax:
        case SqlDataType.xml:
          return typeof(string);
        // char and nchar map to a single char, not to string.
        case SqlDataType.@char:
        case SqlDataType.nchar:
          return typeof(char);
        case SqlDataType.uniqueidentifier:
          return typeof(Guid);
        case SqlDataType.sql_variant:
          return typeof(object);
        default:
          // Any SqlDataType value without a case above throws.
          throw new ArgumentOutOfRangeException(nameof(sqlDataType));
      }
    }

    public static SqlDataType ToSqlDataType(this Type type) {
      // The dictionary is searched with the type returned by GetTypeOrUnderlyingNullableType, not
      // the input type itself, and the exception reports that type.
      var coreType = type.GetTypeOrUnderlyingNullableType();
      SqlDataType dataType;
      if (!_dotNetTypeToSqlDataType.TryGetValue(coreType, out dataType))
        throw new ArgumentOutOfRangeException(nameof(type), coreType, "Type can't be converted to SqlDataType");
      return dataType;
    }

    /// <summary>
    /// Both Date and DateTime2 map to datetime2, Character maps to the sized nvarchar, and Memo
    /// maps to nvarcharmax.
    /// </summary>
    public static SqlDataType ToSqlDataType(this PropertyDataType dataType) {
      switch (dataType) {
        case PropertyDataType.Character:
          return SqlDataType.nvarchar;
        case PropertyDataType.Numeric:
          return SqlDataType.@decimal;
        case PropertyDataType.Date:
          return SqlDataType.datetime2;
        case PropertyDataType.Logical:
          return SqlDataType.bit;
        case PropertyDataType.Memo:
          return SqlDataType.nvarcharmax;
        case PropertyDataType.DateTime2:
          return SqlDataType.datetime2;
        case PropertyDataType.Integer:
          return SqlDataType.@int;
        default:
          throw new ArgumentOutOfRangeException(nameof(dataType));
      }
    }

    /// <summary>
    /// time does not count as a date.
    /// </summary>
    public static bool IsDate(this SqlDataType sqlDataType) => sqlDataType.IsInList(SqlDataType.datetime2, SqlDataType.date, SqlDataType.datetimeoffset);

    /// <summary>
    /// bit does not count as numeric.
    /// </summary>
    public static bool IsNumeric(this SqlDataType sqlDataType) {
      switch (sqlDataType) {
        case SqlDataType.bigint:
        case SqlDataType.@decimal:
        case SqlDataType.numeric:
        case SqlDataType.@int:
        case SqlDataType.tinyint:
          return true;
        default:
          return false;
      }
    }

    public static bool IsCharacter(this SqlDataType sqlDataType) => sqlDataType == SqlDataType.nvarchar || sqlDataType == SqlDataType.nvarcharmax || sqlDataType == SqlDataType.varchar || sqlDataType == SqlDataType.varcharmax || sqlDataType == SqlDataType.@char || sqlDataType == SqlDataType.nchar || sqlDataType == SqlDataType.sysname;

    /// <summary>
    /// Unlike the other conversions, an unmapped value returns null, and uniqueidentifier, time,
    /// sql_variant and xml have no PropertyDataType. varbinary maps to Character and varbinarymax
    /// to Memo.
    /// </summary>
    public static PropertyDataType? ToPropertyDataType(this SqlDataType sqlDataType) {
      switch (sqlDataType) {
        case SqlDataType.varbinary:
        case SqlDataType.varchar:
        case SqlDataType.@char:
        case SqlDataType.nvarchar:
        case SqlDataType.nchar:
        case SqlDataType.sysname:
          return PropertyDataType.Character;
        case SqlDataType.@decimal:
        case SqlDataType.numeric:
          return PropertyDataType.Numeric;
        case SqlDataType.date:
          return PropertyDataType.Date;
        case SqlDataType.datetime2:
        case SqlDataType.datetimeoffset:
          return PropertyDataType.DateTime2;
        case SqlDataType.bit:
          return PropertyDataType.Logical;
        case SqlDataType.varbinarymax:
        case SqlDataType.varcharmax:
        case SqlDataType.nvarcharmax:
          return PropertyDataType.Memo;
        case SqlDataType.bigint:
        case SqlDataType.@int:
        case SqlDataType.tinyint:
          return PropertyDataType.Integer;
        default:
          return null;
      }
    }

    public static string ToTSqlDataType(this SqlDataType sqlDataType, int? size, int? decimals) {
      // tt is the upper-cased enum name, so nvarcharmax gives NVARCHARMAX. It is returned as is
      // for the types that take no size.
      var tt = sqlDataType.ToString().ToUpper();
      switch (sqlDataType) {
        case SqlDataType.bigint:
        case SqlDataType.bit:
        case SqlDataType.@char:
        case SqlDataType.date:
        case SqlDataType.datetime2:
        case SqlDataType.datetimeoffset:
        case SqlDataType.@int:
        case SqlDataType.nchar:
        case SqlDataType.tinyint:
        case SqlDataType.sql_variant:
        case SqlDataType.sysname:
        case SqlDataType.time:
        case SqlDataType.uniqueidentifier:
        case SqlDataType.xml:
          return tt;
        case SqlDataType.@decimal:
          // size is the precision and decimals the scale, so with both null the text is DECIMAL(1,
          // 0).
          return "DECIMAL({0}, {1})".FormatWith(size ?? 1, decimals ?? 0);
        case SqlDataType.numeric:
          return "NUMERIC({0}, {1})".FormatWith(size ?? 1, decimals ?? 0);
        case SqlDataType.varchar:
        case SqlDataType.nvarchar:
        case SqlDataType.varbinary:
          // A null size defaults to 1, so nvarchar with size 50 gives NVARCHAR(50) and with null
          // gives NVARCHAR(1).
          return "{0}({1})".FormatWith(tt, size ?? 1);
        case SqlDataType.varcharmax:
        case SqlDataType.nvarcharmax:
        case SqlDataType.varbinarymax:
          // Dropping the last three letters of the upper-cased name turns NVARCHARMAX into
          // NVARCHAR(MAX), and size is ignored.
          return "{0}(MAX)".FormatWith(tt.Substring(0, tt.Length - 3));
        default:
          throw new ArgumentOutOfRangeException(nameof(sqlDataType));
      }
    }

    /// <summary>
    /// This overloads ToSqlDataType by receiver type but returns a System.Data DbType. tinyint maps
    /// to Int16, matching the short used for it elsewhere in this class.
    /// </summary>
    public  static DbType ToSqlDataType(this SqlDataType sqlDataType) {
      switch (sqlDataType) {
        case SqlDataType.@char: return DbType.AnsiStringFixedLength;
        case SqlDataType.nchar: return DbType.StringFixedLength;
        case SqlDataType.@int: return DbType.Int32;
        case SqlDataType.bigint: return DbType.Int64;
        case SqlDataType.tinyint: return DbType.Int16;
        case SqlDataType.bit: return DbType.Boolean;
        case SqlDataType.time: return DbType.Time;
        case SqlDataType.date: return DbType.Date;
        case SqlDataType.datetime2: return DbType.DateTime2;
        case SqlDataType.datetimeoffset: return DbType.DateTimeOffset;
        case SqlDataType.uniqueidentifier: return DbType.Guid;
        case SqlDataType.sql_variant: return DbType.Object;
        case SqlDataType.xml: return DbType.Xml;
        case SqlDataType.@decimal: return DbType.Decimal;
        case SqlDataType.numeric: return DbType.Decimal;
        case SqlDataType.varchar:
        case SqlDataType.varcharmax: return DbType.AnsiString;
        case SqlDataType.nvarchar:
        case SqlDataType.nvarcharmax:
        case SqlDataType.sysname: return DbType.String;
        case SqlDataType.varbinary:
        case SqlDataType.varbinarymax: return DbType.Binary;
        default:
          throw new ArgumentOutOfRangeException(nameof(sqlDataType));
      }
    }
  }
}
