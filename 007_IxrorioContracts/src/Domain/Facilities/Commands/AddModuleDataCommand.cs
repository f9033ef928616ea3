using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// Represents a command to add a row on a Matrix owned spreadsheet
    /// </summary>
    public class AddModuleDataCommand
    {
    	/// <summary>
    	/// A single row add; MatrixAdd.AsMatrixEdits turns its defaults into edits.
    	/// </summary>
    	public MatrixAdd Add { get; set; }
    }
}
