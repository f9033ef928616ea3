/*
 * Holds one parent matrix specification together with its child specifications; both properties
 * are freely settable.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.Matrix;

namespace Ixrorio.Core.MatrixGeneration
{
	public class MatrixSpecificationFamily
	{
		public MatrixSpecification Parent { get; set; }
		public IEnumerable<MatrixSpecification> Children { get; set; }
	}
}
