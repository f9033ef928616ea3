/*
 * Returns a screen preference as one serialized string for the caller to read back.
 */
namespace Ixrorio.Contracts.Query.ScreenPreference.Results
{
    public class GetScreenPreferenceResult
    {
        public string SerializedContent { get; set; }
    }
}
