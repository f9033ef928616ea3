/*
 * Wraps the right-of-way codes from a query; the constructor stores the given array reference
 * without copying it.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class AllRighOfWayCodesResult
    {
        public string[] RightOfWayCodes { get; set; }

        public AllRighOfWayCodesResult(string[] rightOfWayCodes)
        {
            RightOfWayCodes = rightOfWayCodes;
        }
    }
}
