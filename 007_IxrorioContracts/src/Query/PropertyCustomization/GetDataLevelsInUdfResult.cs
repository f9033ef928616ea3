/*
 * Lists data level names as strings.
 */
namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class GetDataLevelsInUdfResult
    {
        public string[] DataLevels { get; set; }
    }
}
