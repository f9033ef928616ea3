using System;
using Ixrorio.Contracts.Metadata;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    public static class SqlDataTypeExtensions
    {
        /// <summary>
        /// Each supported SqlDataType maps to exactly one AddType.
        /// </summary>
        public static AddType ToAddType(this SqlDataType sqlDataType)
        {
            switch (sqlDataType)
            {
                case SqlDataType.@int:
                    return AddType.Integer;
                case SqlDataType.bigint:
                    return AddType.BigInteger;
                case SqlDataType.bit:
                    return AddType.Boolean;
                case SqlDataType.datetime2:
                    return AddType.DateTime;
                case SqlDataType.date:
                    return AddType.Date;
                case SqlDataType.@decimal:
                    return AddType.Decimal;
                case SqlDataType.nvarchar:
                    return AddType.String;
                // nvarcharmax maps to Text while plain nvarchar maps to String, so the two must
                // stay on separate cases.
                case SqlDataType.nvarcharmax:
                    return AddType.Text;
                case SqlDataType.uniqueidentifier:
                    return AddType.Guid;
                case SqlDataType.xml:
                    return AddType.Xml;
            }

            // Any value with no case, including an undefined numeric value cast to SqlDataType,
            // falls through to this error rather than a default AddType.
            throw new ArgumentOutOfRangeException(nameof(sqlDataType));
        }
    }
}
