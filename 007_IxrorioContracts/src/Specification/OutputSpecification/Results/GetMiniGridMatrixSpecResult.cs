/*
 * Wraps the one matrix specification returned for a mini-grid request.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class GetMiniGridMatrixSpecResult
    {
        public MatrixSpecResult Specification { get; set; }
    }
}
