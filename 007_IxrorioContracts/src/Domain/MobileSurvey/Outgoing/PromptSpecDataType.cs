/*
 * Lists prompt data types with numeric values 0 to 9 and, through EnumMember, the lowercase text
 * each takes under data contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public enum PromptSpecDataType
    {
        [EnumMember(Value = "string")]
        String = 0,

        /// <summary>
        /// Serialized as "int", not as the member name Integer.
        /// </summary>
        [EnumMember(Value = "int")]
        Integer = 1,

        [EnumMember(Value = "bool")]
        Boolean = 2,

        [EnumMember(Value = "decimal")]
        Decimal = 3,

        [EnumMember(Value = "datetime")]
        DateTime = 4,

        [EnumMember(Value = "image")]
        Image = 5,

        [EnumMember(Value = "rfid")]
        RfId = 6,

        [EnumMember(Value = "lat")]
        Lat = 7,

        [EnumMember(Value = "long")]
        Long = 8,

        /// <summary>
        /// DateTime2 serializes as "datetime2" and DateTime as "datetime", so the two texts differ
        /// only by the trailing 2.
        /// </summary>
        [EnumMember(Value = "datetime2")]
        DateTime2 = 9
    }
}
