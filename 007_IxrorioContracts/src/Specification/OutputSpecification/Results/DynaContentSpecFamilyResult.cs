/*
 * Pairs a parent matrix specification with the matrix specifications of its children.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class DynaContentSpecFamilyResult
    {
        public MatrixSpecResult Parent { get; set; }
        public MatrixSpecResult[] Children { get; set; }
    }
}
