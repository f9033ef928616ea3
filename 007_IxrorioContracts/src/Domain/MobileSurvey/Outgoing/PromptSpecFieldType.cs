/*
 * Two prompt field types serialized through EnumMember as "database" and "virtual".
 */
using System.Runtime.Serialization;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public enum PromptSpecFieldType
    {
        [EnumMember(Value = "database")]
        Database = 0,

        [EnumMember(Value = "virtual")]
        Virtual = 1
    }
}
