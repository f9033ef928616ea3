namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Whether a capability request asks for licenses or only queries status.
    /// </summary>
    public enum AiCapabilityRequestType
    {
        Request,
        Status,

        // The licence-server processor's names: Request goes to the server, Status reads the
        // features kept in trusted storage.
        Capability = Request,
        FeaturesFromTrustedStorage = Status
    }
}
