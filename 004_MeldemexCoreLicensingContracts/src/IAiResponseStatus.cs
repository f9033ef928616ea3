/*
 * One status entry of a response, pairing type and code enums with their descriptions and details.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IAiResponseStatus
    {
        AiMessageStatusType Type { get; }

        string TypeDescription { get; }

        AiMessageStatusCode Code { get; }

        string CodeDescription { get; }

        string Details { get; }
    }
}
