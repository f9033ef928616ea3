/*
 * Command carrying row additions and cell edits together in two arrays; either array stays null
 * when left unset.
 */
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    public class ReplaceValuesModuleDataCommand
    {
    	public MatrixAdd[] Adds { get; set; }
    	public MatrixEdit[] Edits { get; set; }
    }
}
