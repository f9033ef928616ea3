/*
 * Translates the licensing library's message status type into AiMessageStatusType. CONTINUE, OK
 * and ERROR map by name, and any other value is carried over numerically only when
 * AiMessageStatusType defines it; otherwise an AiException is thrown.
 */
using System;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
    public class FlexeraMessageStatusTypeToAiMessageStatusTypeMapper : IFlexeraMessageStatusTypeToAiMessageStatusTypeMapper
    {   
         public AiMessageStatusType Map(MessageStatusType source)
        {
            switch (source)
            {
                case MessageStatusType.STATUS_TYPE_CONTINUE:
                    return AiMessageStatusType.Continue;
                case MessageStatusType.STATUS_TYPE_OK:
                    return AiMessageStatusType.Ok;
                case MessageStatusType.STATUS_TYPE_ERROR:
                    return AiMessageStatusType.Error;
                default:
                    // Unlike the status code mapper, there is no unchecked numeric range here, so
                    // every fallback value is validated. For example, an integer with no
                    // AiMessageStatusType member throws rather than being cast.
                    var sourceInt = (int) source;
                    if (!Enum.IsDefined(typeof(AiMessageStatusType), sourceInt))
                    {
                        throw new AiException($"Unable to translate the status {source} to a member of {nameof(AiMessageStatusType)}");
                    }

                    return (AiMessageStatusType) sourceInt;
            }
        }
    }
}
