using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// Command operation for MiniGrid to remove a list of MatrixRemove commands
    /// </summary>
    public class DeleteAllDetailCommand
    {
        /// <summary>
        /// The array is stored as given; every removal in it is handled as one mini-grid delete
        /// request.
        /// </summary>
        public MatrixRemove[] Removes { get; private set; }

        public DeleteAllDetailCommand(MatrixRemove[] removes)
        {
            Removes = removes;
        }
    }
}
