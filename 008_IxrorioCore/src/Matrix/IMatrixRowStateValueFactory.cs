namespace Ixrorio.Core.Matrix
{
    public interface IMatrixRowStateValueFactory
    {
        T Create<T>(object value) where T : class;
        /// <summary>
        /// Try counterpart of Create; read rowStateValue only when it returns true.
        /// </summary>
        bool TryCreate<T>(object value, out T rowStateValue) where T : class;
    }
}
