using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// Command to Edit of a Module Data row values
    /// </summary>
    public class EditModuleDataCommand
    {
    	/// <summary>
    	/// Edits that change existing row values; each one carries its old and new value.
    	/// </summary>
    	public MatrixEdit[] Edits { get; set; }
    }
}
