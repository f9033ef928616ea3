/*
 * JobTypeModel whose DisplayName is "All", while JobType keeps its default value.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public class NullJobTypeModel : JobTypeModel
    {
        public NullJobTypeModel()
        {
            DisplayName = "All";
        }
    }
}
