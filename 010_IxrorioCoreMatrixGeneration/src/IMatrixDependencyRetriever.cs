namespace Ixrorio.Core.MatrixGeneration
{
    /// <summary>
    /// Dependency retriever for writable matrices: follows every row-scoped expression attribute.
    /// </summary>
    public interface IMatrixDependencyRetriever : IDependencyRetriever
    {
    }
}
