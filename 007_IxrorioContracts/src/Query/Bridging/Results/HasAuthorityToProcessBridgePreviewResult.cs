/*
 * Answers whether the caller may process a bridge preview.
 */
namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class HasAuthorityToProcessBridgePreviewResult
    {
        public bool HasAuthority { get; set; }
    }
}
