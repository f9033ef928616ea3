namespace Ixrorio.Metadata.Bridging
{
    /// <summary>
    /// One finding of IBridgeDefinitionValidator.
    /// </summary>
    public class BridgeValidationResult
    {
    }
}
