/*
 * Command wrapping one MatrixRemove, which is supplied at construction but stays publicly settable
 * afterwards.
 */
using Ixrorio.Contracts.Specification.OutputSpecification;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    public class RemoveModuleDataCommand
    {
        public MatrixRemove MatrixRemove { get; set; }

        public RemoveModuleDataCommand(MatrixRemove remove)
        {
            MatrixRemove = remove;
        }
    }
}
