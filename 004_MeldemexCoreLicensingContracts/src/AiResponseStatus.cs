/*
 * Holds one status entry from a capability reply: a type and a code, each paired with a
 * description, plus free-form details.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class AiResponseStatus : IAiResponseStatus {
        public AiResponseStatus(AiMessageStatusType type, string typeDescription, AiMessageStatusCode code, string codeDescription,string details) {
            Type = type;
            TypeDescription = typeDescription;
            Code = code;
            CodeDescription = codeDescription;
            Details = details;
        }

        /// <summary>
        /// Details defaults to string.Empty rather than null, so anything reading Details gets a
        /// non-null string from this constructor.
        /// </summary>
        public AiResponseStatus(AiMessageStatusType type, string typeDescription, AiMessageStatusCode code, string codeDescription)
            : this(type, typeDescription, code, codeDescription, string.Empty) {
        }

        public AiMessageStatusType Type { get; }

        public string TypeDescription { get; }

        public AiMessageStatusCode Code { get; }

        public string CodeDescription { get; }

        public string Details { get; }
    }
}
