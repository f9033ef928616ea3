/*
 * Maps a SqlDataType value to its matching AddType member through an extension method, so callers
 * can write value.ToAddType(); any value outside the ten handled cases throws instead of returning
 * a default.
 */
using System;
using Ixrorio.Contracts.Metadata;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    public static class SqlDataTypeExtensions
    {
        public static AddType ToAddType(this SqlDataType sqlDataType)
        {
            switch (sqlDataType)
            {
                // The @ prefix lets the C# keywords int and decimal be used as enum member names.
                case SqlDataType.@int:
                    return AddType.Int;
                case SqlDataType.bigint:
                    return AddType.BigInt;
                case SqlDataType.bit:
                    return AddType.Bit;
                case SqlDataType.datetime2:
                    return AddType.DateTime2;
                case SqlDataType.date:
                    return AddType.Date;
                case SqlDataType.@decimal:
                    return AddType.Decimal;
                case SqlDataType.nvarchar:
                    return AddType.NvarChar;
                // The nvarcharmax value has its own target and is not folded into NvarChar.
                case SqlDataType.nvarcharmax:
                    return AddType.NvarCharMax;
                case SqlDataType.uniqueidentifier:
                    return AddType.UniqueIdentifier;
                case SqlDataType.xml:
                    return AddType.Xml;
            }

            // Reached by any unmatched value, including integers cast to the enum that name no
            // member.
            throw new ArgumentOutOfRangeException(nameof(sqlDataType));
        }
    }
}
