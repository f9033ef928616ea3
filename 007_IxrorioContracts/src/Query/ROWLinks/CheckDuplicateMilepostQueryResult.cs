/*
 * Answer to the duplicate milepost check: true when the milepost already exists, fixed at
 * construction.
 */
namespace Ixrorio.Contracts.Query.ROWLinks
{
    public class CheckDuplicateMilepostQueryResult
    {
        public bool IsMilePostExists { get; private set; }

        public CheckDuplicateMilepostQueryResult(bool isMilePostExists)
        {
            IsMilePostExists = isMilePostExists;
        }
    }
}
