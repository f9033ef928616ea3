namespace Ixrorio.Core.MatrixGeneration
{
    /// <summary>
    /// Dependency retriever for read-only matrices: follows the output expressions only.
    /// </summary>
    public interface IReadOnlyMatrixDependencyRetriever : IDependencyRetriever
    {
    }
}
